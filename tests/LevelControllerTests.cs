/*
 * Drives each TimerClass level controller through its win, pause, restart, fail, countdown and
 * screenshot paths. Each test builds one controller, plays steps, then checks the last GUI pass,
 * PlayerPrefs, Time.timeScale and the engine's log. Ads are counted from log lines that start with
 * "ad shown", and myTimer is read by reflection to show that the countdown stops during a pause.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The level controllers, each in scene 4 of the build, so that a reload asks for 4 and the next
/// level for 5.
/// </summary>
public class LevelControllerTests : SceneTest
{
    /// <summary>
    /// Prefix for step strings: it sets the loaded level and lets one frame pass. It ends in a
    /// space so that further steps can be appended directly.
    /// </summary>
    const string InScene4 = "set Application.loadedLevel 4 wait 0.02 ";

    /// <summary>
    /// The controllers that have the Escape pause menu; TimerClass0 and TimerClass4 are not among
    /// them.
    /// </summary>
    public static readonly TheoryData<string> WithPauseMenu = new TheoryData<string>
    {
        "TimerClass1", "TimerClass2", "TimerClass3", "TimerClass5", "TimerClass6", "TimerClass7", "TimerClass8", "TimerClass9", "TimerClass11",
    };

    static int Ads()
    {
        // Matches on the prefix only, so each ad line counts once whatever text follows it.
        return Engine.Log.Count(l => l.StartsWith("ad shown"));
    }

    /// <summary>
    /// Each row gives the controller, steps that meet its target, and whether the clear panel comes
    /// after 1.9 seconds. It also gives the clicks on Next, the completion key, the stage key and
    /// its value (null where none is checked), the activity indicator size, the expected load line
    /// and the ad count.
    /// </summary>
    [Theory]
    [InlineData("TimerClass0", "set Status5.died 2", false, "click 0.53 0.655 click 0.53 0.655", "Level1Completed", "LevelSel2", 2, null, "LoadLevel 5", 0)]
    [InlineData("TimerClass1", "set Status5.died 2", true, "click 0.51 0.485", "Level2Completed", "LevelSel2", 2, "Small", "LoadLevel 5", 1)]
    [InlineData("TimerClass2", "set Status5.died 10", true, "click 0.51 0.485", "Level3Completed", "LevelSel3", 3, "Small", "LoadLevel 5", 1)]
    [InlineData("TimerClass3", "set Status5.died 1 set TimerClass3.enemyLength 5", true, "click 0.51 0.485", "Level3Completed", null, 0, "Large", "LoadLevel animation", 1)]
    [InlineData("TimerClass4", "set Status5.died 1 set TimerClass4.enemyLength 2", true, "click 0.53 0.655 click 0.53 0.655", "Level4Completed", "LevelSel4", 4, "Large", "LoadLevel 5", 0)]
    [InlineData("TimerClass5", "set Status5.died 1 set TimerClass5.enemyLength 4", true, "click 0.51 0.485", "Level6Completed", "LevelSel6", 6, "Large", "LoadLevel 5", 1)]
    [InlineData("TimerClass6", "set Status5.died 1 set TimerClass6.enemyLength 10", true, "click 0.51 0.485", "Level7Completed", null, 0, "Large", "LoadLevel 5", 1)]
    [InlineData("TimerClass7", "set Status5.died 1 set TimerClass7.enemyLength 5", true, "click 0.51 0.485", "Level8Completed", "LevelSel8", 8, "Large", "LoadLevel 5", 1)]
    [InlineData("TimerClass8", "set Status5.died 1 set TimerClass8.enemyLength 10", true, "click 0.51 0.485", "Level9Completed", null, 0, "Large", "LoadLevel 4", 1)]
    [InlineData("TimerClass9", "set Status5.died 1 set TimerClass9.enemyLength 10", true, "click 0.51 0.485", "Level10Completed", null, 0, "Large", "LoadLevel 4", 1)]
    [InlineData("TimerClass11", "set Status5.died 1", true, "click 0.51 0.485", "Level5Completed", "LevelSel5", 5, "Small", "LoadLevel 5", 1)]
    public void AtTheTargetTheClearPanelSavesProgressAndItsNextButtonLoadsOn(
        string controller, string target, bool delayed, string next, string completed, string levelSel, int stage, string indicator, string load, int ads)
    {
        // After 1.9 seconds the panel already shows for rows that are not delayed. Another 0.2
        // seconds, to 2.1, shows it for every row.
        GameObject level = Run(controller, InScene4 + target + " wait 1.9");
        Assert.Equal(!delayed, Drew("missioncomplete"));

        Play(level, "wait 0.2");
        Assert.True(Drew("missioncomplete"));
        // The completion flag is saved when the panel appears, before any click.
        Assert.Equal(1, PlayerPrefs.GetInt(completed));

        // Rows with two clicks at the same point need both before Next acts; afterwards
        // objective_level2 and missioncomplete may not both be drawn.
        Play(level, next + " wait 0.5");
        Assert.False(Drew("objective_level2") && Drew("missioncomplete"));

        // After the load, Status5.died is back to 0 and exactly one line for the expected target
        // is logged.
        Play(level, "wait 1.5");
        Assert.Equal(0, Status5.died);
        // A null stage key skips the LevelSel check, as for TimerClass3, which loads the animation
        // scene instead of the next level.
        if (levelSel != null) Assert.Equal(stage, PlayerPrefs.GetInt(levelSel));
        if (indicator != null) Assert.Contains("activity indicator " + indicator, Engine.Log);
        Assert.Equal(1, Logged(load));
        Assert.Equal(ads, Ads());
    }

    [Theory]
    [MemberData(nameof(WithPauseMenu))]
    public void PauseStopsTimeWithOneAdAndResumesOrLeavesForTheMenu(string controller)
    {
        // Escape is pressed at once, and myTimer is read before a second of paused play. At
        // timeScale 0 that second must leave the static timer unchanged.
        GameObject level = Run(controller, InScene4 + "key Escape");
        float timer = MyTimer(controller);
        Play(level, "wait 1");
        Assert.True(Drew("pas"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(timer, MyTimer(controller));
        // Pausing shows exactly one ad.
        Assert.Equal(1, Ads());

        // E resumes play: the pause panel is gone and the time scale is back to 1.
        Play(level, "key E");
        Assert.False(Drew("pas"));
        Assert.Equal(1, Time.timeScale);

        // A click on the pause button opens the panel again, with a second ad.
        Play(level, "click 0.035 0.07");
        Assert.True(Drew("pas"));
        Assert.Equal(2, Ads());

        // The menu button loads scene 0 and sets the time scale back to 1, because the static
        // scale would otherwise stay at 0 after the load.
        Play(level, "click 0.51 0.795");
        Assert.Equal("LoadLevel 0", Engine.Log.Last());
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [MemberData(nameof(WithPauseMenu))]
    public void RestartFromThePauseMenuReloadsTheLevelAtNormalSpeed(string controller)
    {
        // R pressed in the paused state reloads scene 4, and the load must be the last line
        // logged.
        Run(controller, InScene4 + "key Escape key R");

        Assert.Equal("LoadLevel 4", Engine.Log.Last());
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Each row gives the controller, its time limit in seconds, the point of the restart button on
    /// the fail panel and the ads shown on failing.
    /// </summary>
    [Theory]
    [InlineData("TimerClass0", 30, "0.53 0.655", 0)]
    [InlineData("TimerClass2", 60, "0.51 0.485", 1)]
    [InlineData("TimerClass3", 45, "0.51 0.485", 1)]
    [InlineData("TimerClass5", 35, "0.51 0.485", 1)]
    [InlineData("TimerClass6", 70, "0.51 0.485", 1)]
    [InlineData("TimerClass7", 50, "0.51 0.535", 1)]
    [InlineData("TimerClass8", 60, "0.51 0.485", 1)]
    [InlineData("TimerClass9", 60, "0.51 0.485", 1)]
    public void WhenTimeRunsOutShortOfTheTargetTheFailPanelOffersRestartAndMenu(string controller, int limit, string restart, int ads)
    {
        // Half a second short of the limit no fail panel shows; 1.5 seconds later, one second past
        // the limit, it does. For example, TimerClass2 waits 59.5 and then 61.
        GameObject level = Run(controller, InScene4 + "wait " + (limit - 0.5));
        Assert.False(Drew("levelfail"));

        Play(level, "wait 1.5");
        Assert.True(Drew("levelfail") && Drew("style 10") && Drew("style 9"));
        // No label may contain a minus sign, so the countdown shown never goes negative once time
        // runs out.
        Assert.DoesNotContain(Engine.Drawn, d => d.kind == "label" && d.text.Contains('-'));
        Assert.Equal(ads, Ads());

        // The restart button reloads scene 4.
        Play(level, "click " + restart);
        Assert.Equal("LoadLevel 4", Engine.Log.Last());
    }

    [Fact]
    public void TimerClass4ShowsItsFailPanelWhileStatus5DiedIsNotOne()
    {
        // With Status5.died at its fresh value, one frame is enough for TimerClass4's fail panel.
        // Setting it to 1 hides the panel on the next frame.
        GameObject level = Run("TimerClass4", "wait 0.02");
        Assert.True(Drew("levelfail"));

        Play(level, "set Status5.died 1 wait 0.02");
        Assert.False(Drew("levelfail"));
    }

    [Theory]
    [InlineData("TimerClass0", 30, null)]
    [InlineData("TimerClass1", 0, "Save the deer's from wild Deer's")]
    [InlineData("TimerClass2", 60, "Kill 10 Deer's in 60 Sec")]
    [InlineData("TimerClass3", 45, "Kill 5 Deer's by Head Shot")]
    [InlineData("TimerClass5", 35, "Kill 4 Lion's before they Attack On Deer's")]
    [InlineData("TimerClass6", 70, "Kill 10 Lion's in 70 Sec")]
    [InlineData("TimerClass7", 50, "Kill 5 Eagles before they Attack on Duck's")]
    [InlineData("TimerClass8", 60, "Kill 10 Duck's in 60 Sec")]
    [InlineData("TimerClass9", 60, "Kill Only 10 Duck's in 60 Sec")]
    [InlineData("TimerClass11", 0, "Kill Lion before Attack on Deer's")]
    public void TheTimerCountsDownAsMinutesSecondsHundredthsAndTheObjectiveShowsFirst(string controller, int limit, string objective)
    {
        // Rows with limit 0 have no countdown to check, and the null objective means TimerClass0
        // shows none.
        GameObject level = Run(controller, "wait 1.5");
        if (limit > 0)
        {
            // After 1.5 seconds, 58.5 of 60 remain, which is shown as 00:58:50, or :49 when frame
            // steps round down. For a limit of 70, 68 seconds give 01:08.
            string shown = string.Format("^{0:00}:{1:00}:(49|50)$", (limit - 2) / 60, (limit - 2) % 60);
            Assert.Contains(Engine.Drawn, d => d.kind == "label" && Regex.IsMatch(d.text, shown));
        }
        if (objective != null) Assert.True(Drew(objective));

        // By 4.5 seconds of play the objective text is gone.
        Play(level, "wait 3");
        Assert.False(objective != null && Drew(objective));
    }

    [Theory]
    [InlineData("TimerClass3")]
    [InlineData("TimerClass4")]
    [InlineData("TimerClass5")]
    [InlineData("TimerClass6")]
    [InlineData("TimerClass7")]
    [InlineData("TimerClass8")]
    [InlineData("TimerClass9")]
    public void ZCapturesNumberedScreenshots(string controller)
    {
        // Two Z presses give two captures numbered from 0 in a fresh process, each at size 2.
        Run(controller, "wait 0.02 key Z key Z");

        Assert.Equal(new[] { "CaptureScreenshot ScreenShot0.png at size 2", "CaptureScreenshot ScreenShot1.png at size 2" },
            Engine.Log.Where(l => l.StartsWith("CaptureScreenshot")));
    }

    static float MyTimer(string controller)
    {
        // The controller is named only by a string, so its public static myTimer field is looked
        // up by reflection.
        return (float)typeof(Menucomplete).Assembly.GetType(controller).GetField("myTimer").GetValue(null);
    }
}
