using UnityEngine;
using Xunit;

public class MenucompleteTests : SceneTest
{
    [Fact]
    public void MainScreenDrawsTheBackgroundAndItsSixButtons()
    {
        Run("Menucomplete", "wait 0.02");

        Assert.True(Drew("BG"));
        foreach (int style in new[] { 1, 2, 3, 18, 32, 33 }) Assert.True(Drew("style " + style));
        Assert.Equal(6, Engine.Drawn.FindAll(d => d.kind == "button").Count);
    }
}
