/*
 * Exercises the Menucomplete main menu. It covers the main screen, the music and sound toggles,
 * the link, leaderboard and achievement buttons, the Escape quit prompt, and the stage map with
 * locked and unlocked pins. Results are read from PlayerPrefs, the audio state, the engine's log
 * and the last GUI pass. Some tests restart the app to show what PlayerPrefs carries into the next
 * run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenucompleteTests : SceneTest
{
    /// <summary>
    /// Click steps for the menu's buttons, named after what the tests expect each one to do.
    /// </summary>
    const string Settings = "click 0.92 0.1", MusicToggle = "click 0.68 0.56", SoundToggle = "click 0.68 0.45";
    const string Back = "click 0.13 0.93", Achievements = "click 0.77 0.095", StageMap = "click 0.255 0.8", PlayStage = "click 0.85 0.93";

    [Fact]
    public void MainScreenDrawsTheBackgroundAndItsSixButtons()
    {
        Run("Menucomplete", "wait 0.02");

        Assert.True(Drew("BG"));
        // The six button styles the main screen must draw; the count check below allows no extra
        // button.
        foreach (int style in new[] { 1, 2, 3, 18, 32, 33 }) Assert.True(Drew("style " + style));
        Assert.Equal(6, Engine.Drawn.Count(d => d.kind == "button"));
    }

    [Fact]
    public void StartKeepsFalseStoresAnythingElseAsTrueAndSignsIn()
    {
        // Stored before Start runs: "False" stays as it is, while "off", not being "False",
        // becomes "True".
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "off");

        Run("Menucomplete", "wait 0.02");

        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Social.localUser.authenticated);
    }

    static bool MusicHeard(GameObject menu)
    {
        // Music counts as heard when the source isn't muted and it either ignores the listener
        // volume or that volume is above zero, so sound off alone does not silence the music.
        AudioSource music = menu.GetComponent<Menucomplete>().music;
        return !music.mute && (music.ignoreListenerVolume || AudioListener.volume > 0);
    }

    [Fact]
    public void SettingsTogglesFlipTheirPrefAndSoundOrMusicAloneAndBackCloses()
    {
        GameObject menu = Run("Menucomplete", Settings);
        Assert.True(Drew("music_set") && Drew("style 4") && Drew("style 6"));

        // Music off stores "False", silences the music and switches the button to style 5.
        Play(menu, MusicToggle);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.False(MusicHeard(menu));
        Assert.True(Drew("style 5"));

        // Sound off sets the listener volume to 0 and the button to style 7. Sound on restores 1,
        // but the music, still off, stays silent.
        Play(menu, SoundToggle);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Drew("style 7"));

        Play(menu, SoundToggle);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(1, AudioListener.volume);
        Assert.False(MusicHeard(menu));
        Assert.True(Drew("style 6"));

        // Toggling both again turns music and sound on, so the music is heard.
        Play(menu, MusicToggle + " " + SoundToggle);
        Assert.True(MusicHeard(menu));

        Play(menu, Back);
        Assert.False(Drew("music_set"));
        Assert.True(Drew("style 1"));

        // A restart keeps PlayerPrefs, so a stored "False" for music keeps the next start silent.
        Restart();
        PlayerPrefs.SetString("MusicOn", "False");
        Assert.False(MusicHeard(Run("Menucomplete", "wait 0.02")));
    }

    [Theory]
    [InlineData("click 0.495 0.8", "OpenURL http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.quaverel.wild.sniper.hunter4*4")]
    [InlineData("click 0.735 0.8", "OpenURL https://play.google.com/store/apps/developer?id=Bratevan+Games")]
    [InlineData("click 0.68 0.095", "ShowLeaderboardUI")]
    public void MainScreenButtonsOpenTheirPage(string click, string logged)
    {
        Run("Menucomplete", click);

        // Sign-in is logged at Start, so the button's own line must be the last one.
        Assert.Equal(logged, Engine.Log.Last());
    }

    [Fact]
    public void AchievementsReportEachCompletedLevelThenShowTheirScreen()
    {
        // The level set to 0 and the levels never set are not reported; the reports come in level
        // order, before the screen opens.
        PlayerPrefs.SetInt("Level1Completed", 1);
        PlayerPrefs.SetInt("Level3Completed", 0);
        PlayerPrefs.SetInt("Level8Completed", 1);

        Run("Menucomplete", Achievements);

        Assert.Equal(new[] { "ReportProgress ACHIEVEMENT_LEVEL1_ID 100", "ReportProgress ACHIEVEMENT_LEVEL8_ID 100", "ShowAchievementsUI" },
            Engine.Log.Where(l => l != "signed in"));
    }

    [Fact]
    public void TheSixthLevelWonByTimerClass5ReportsItsAchievement()
    {
        // Winning TimerClass5 saves Level6Completed, which the menu reports after a restart as the
        // level 6 achievement.
        Run("TimerClass5", "wait 0.02 set TimerClass5.enemyLength 4 wait 2.1");
        Restart();

        Run("Menucomplete", Achievements);

        Assert.Equal(1, Logged("ReportProgress ACHIEVEMENT_LEVEL6_ID 100"));
    }

    [Fact]
    public void EscapeOpensTheQuitPromptWhoseSecondButtonReturnsToTheScreenShowing()
    {
        // Escape on the stage map opens the quit prompt in place of the map background.
        GameObject menu = Run("Menucomplete", StageMap + " key Escape");
        Assert.True(Drew("Quit"));
        Assert.False(Drew("BG2"));

        // The prompt's second button closes it and shows the map again.
        Play(menu, "click 0.5 0.86");
        Assert.True(Drew("BG2"));
        Assert.False(Drew("Quit"));
    }

    [Fact]
    public void QuitPromptsFirstButtonQuits()
    {
        // From the settings screen, the prompt's first button quits, and the scene counts as left.
        Run("Menucomplete", Settings + " key Escape click 0.5 0.52");

        Assert.Equal(1, Logged("Quit"));
        Assert.True(Engine.SceneLeft);
    }

    [Theory]
    [InlineData(1, "0.07 0.66")]
    [InlineData(2, "0.13 0.27")]
    [InlineData(3, "0.275 0.575")]
    [InlineData(4, "0.42 0.225")]
    [InlineData(5, "0.54 0.685")]
    [InlineData(6, "0.675 0.335")]
    [InlineData(7, "0.835 0.632")]
    [InlineData(8, "0.91 0.25")]
    public void AnUnlockedPinSelectsItsStageAndPlayLoadsIt(int stage, string pin)
    {
        // LevelSel<n> set to n unlocks pin n; a lower value, as in the next test, leaves it
        // locked.
        PlayerPrefs.SetInt("LevelSel" + stage, stage);

        GameObject menu = Run("Menucomplete", StageMap + " click " + pin);
        // No locked message is shown for an unlocked pin; Play then loads the stage asynchronously
        // by its number.
        Assert.False(Drew("objectivee"));
        Play(menu, PlayStage);

        Assert.Equal("LoadLevelAsync " + stage, Engine.Log.Last());
    }

    [Fact]
    public void ALockedPinShowsTheLockedMessageForFourSecondsOfPlay()
    {
        PlayerPrefs.SetInt("LevelSel4", 3);

        GameObject menu = Run("Menucomplete", StageMap + " click 0.42 0.225");
        // The locked message shows, and style 8 does not, so no stage is selected.
        Assert.True(Drew("objectivee"));
        Assert.False(Drew("style 8"));

        // The message still shows at 3.9 seconds and is gone at 4.0.
        Play(menu, "wait 3.9");
        Assert.True(Drew("objectivee"));
        Play(menu, "wait 0.1");
        Assert.False(Drew("objectivee"));
    }

    [Fact]
    public void BackFromTheMapReturnsToTheMainScreenAndClearsTheSelection()
    {
        // Pin 1 is selected and then Back is pressed; reopening the map must show no style 8, so
        // the selection did not survive.
        GameObject menu = Run("Menucomplete", StageMap + " click 0.07 0.66 " + Back);
        Assert.True(Drew("BG") && Drew("style 1"));

        Play(menu, StageMap);
        Assert.False(Drew("style 8"));
    }

    [Fact]
    public void ProgressSavedByALevelInOneRunUnlocksItsPinInTheNext()
    {
        // Winning TimerClass1 saves LevelSel2 as 2, which after a restart unlocks pin 2, so Play
        // loads stage 2.
        Run("TimerClass1", "set Status5.died 2 wait 2.1 click 0.51 0.485 wait 1");
        Restart();

        Run("Menucomplete", StageMap + " click 0.13 0.27 " + PlayStage);

        Assert.Equal("LoadLevelAsync 2", Engine.Log.Last());
    }
}
