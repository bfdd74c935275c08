/*
 * Tests the smaller scene scripts: the car triggers that finish a level, the timed cut scene, the
 * animals that switch to a chase on an attack, and the G screenshot key. Each test builds one
 * script on an object, plays steps, and checks PlayerPrefs, the components' enabled flags, the
 * screen size and the engine's log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneScriptTests : SceneTest
{
    [Theory]
    [InlineData("car_level", "LevelSel4", 4, "LoadLevel obsario")]
    [InlineData("car_level1", "LevelSel7", 7, "LoadLevel duck")]
    public void ACarInTheTriggerCompletesTheLevel(string script, string levelSel, int stage, string load)
    {
        // A collider tagged gari entering the trigger saves the stage and loads the next scene at
        // once.
        Run(script, "enter gari");

        Assert.Equal(stage, PlayerPrefs.GetInt(levelSel));
        Assert.Equal(load, Engine.Log.Last());
    }

    [Theory]
    [InlineData("car_level")]
    [InlineData("car_level1")]
    public void AnotherTagOrACarThatLeftAgainDoesNothing(string script)
    {
        // A deer-tagged entry and a second of play lead to no load.
        GameObject trigger = Run(script, "enter deer wait 1");
        Assert.False(Engine.SceneLeft);

        // A car entry is sent and then a deer-tagged exit; after another second there is still no
        // load and nothing in the log.
        Engine.Send(trigger, "OnTriggerEnter", new GameObject("car") { tag = "gari" }.AddComponent<Collider>());
        Engine.Send(trigger, "OnTriggerExit", new GameObject("deer") { tag = "deer" }.AddComponent<Collider>());
        Play(trigger, "wait 1");

        Assert.False(Engine.SceneLeft);
        Assert.Empty(Engine.Log);
    }

    [Fact]
    public void TheCutSceneLoadsCarLevelAfterEightSecondsOfScaledTime()
    {
        // Ten seconds at scale 0 add nothing to the cut scene's timer, so 7.9 seconds at scale 1
        // fall short of eight and 0.2 more pass it.
        GameObject cutScene = Run("animation", "set Time.timeScale 0 wait 10 set Time.timeScale 1 wait 7.9");
        Assert.False(Engine.SceneLeft);

        Play(cutScene, "wait 0.2");
        Assert.Equal("LoadLevel CarLevel", Engine.Log.Last());
    }

    [Theory]
    [InlineData("activation_nev", "NevMesh", false)]
    [InlineData("activation_nevIdle", "NevMesh", true)]
    [InlineData("activation_nevInstan", "NevMeshInstan", false)]
    public void AnAttackSwitchesTheAnimalToItsChaseUnlessPaused(string script, string chase, bool chasingAtStart)
    {
        // activation_nevIdle starts with its chase on; the other two start with it off, and
        // activation_nev starts patrolling.
        GameObject animal = Run(script, "wait 0.02");
        Assert.Equal(chasingAtStart, Enabled(animal, chase));
        Assert.True(script != "activation_nev" || Enabled(animal, "PatrolBehavior"));

        // An attack set while paused leaves the disabled chase off for the whole pause.
        Play(animal, "set " + chase + ".enabled false set Score.isPausee true set FPSInputController.attack true wait 0.1");
        Assert.False(Enabled(animal, chase));

        // Once unpaused, the pending attack turns the chase on, and activation_nev stops
        // patrolling.
        Play(animal, "set Score.isPausee false wait 0.02");
        Assert.True(Enabled(animal, chase));
        Assert.True(script != "activation_nev" || !Enabled(animal, "PatrolBehavior"));
    }

    [Fact]
    public void GSavesNumberedScreenshotsAtPhoneSizeCountingOnInTheNextRun()
    {
        // Each G press sets the screen to 640 by 1136 and saves one capture. The counter kept in
        // PlayerPrefs under "number" survives the restart, so the third capture is numbered 2 and
        // the counter then reads 3.
        Run("takeScreenShot", "key G key G");
        Assert.Equal((640, 1136), (Screen.width, Screen.height));
        Restart();
        Run("takeScreenShot", "key G");

        Assert.Equal("CaptureScreenshot ScreenShot-640X1136-2.png at size 2", Engine.Log.Single());
        Assert.Equal(3, PlayerPrefs.GetInt("number"));
    }

    static bool Enabled(GameObject obj, string component)
    {
        // Single requires exactly one Behaviour with that type name and fails when there are none
        // or more than one.
        return obj.GetComponents<Behaviour>().Single(c => c.GetType().Name == component).enabled;
    }
}
