/*
 * Drives the main menu through MenuScene as the engine would and checks, with xUnit, which objects
 * are shown, the sound state, saved values and what the menu writes to standard output. The
 * constructor clears PlayerPrefs and sends Console to a fresh StringWriter before building the
 * scene. Each test calls Open, then Frame with a handler name or "Escape", and reads activeSelf on
 * the objects MenuScene created. Helper properties pick out the lock objects, the buttons the quit
 * panel hides, and the sound button's sprite name.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, AudioListener, Time and Console are shared static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    const string StoreAddress = "https://play.google.com/store/apps/details?id=com.example.sampleapp";

    readonly StringWriter output = new StringWriter();
    readonly MenuScene scene;

    // Each test opens the menu on a fresh install.
    public MainMenuTests()
    {
        // PlayerPrefs is one static dictionary for the whole run, so without this, saved levels or
        // Sound from one test would carry into the next.
        PlayerPrefs.DeleteAll();
        // Each test gets its own writer, so output assertions see only lines written during that
        // test.
        Console.SetOut(output);
        scene = new MenuScene();
    }

    MainMenuScript Menu => scene.menu;

    /// <summary>
    /// Objects whose field name ends in "_lock", plus Mission_Lock; the opening test expects 20 of
    /// them in all.
    /// </summary>
    GameObject[] Locks => scene.objects.Where(o => o.name.EndsWith("_lock") || o.name == "Mission_Lock").ToArray();

    /// <summary>
    /// The seven main-menu objects that the quit tests expect hidden while the quit panel is open
    /// and shown again after NoButton.
    /// </summary>
    GameObject[] QuitHides => new[]
        { Menu.PalyButton, Menu.soundButton, Menu.More, Menu.helpButton, Menu.Setting_Button, Menu.Rate_Button, Menu.Share_Button };

    /// <summary>
    /// MenuScene adds the Image but sets no sprite, so this throws if read before Open has run.
    /// </summary>
    string Sprite => Menu.soundButton.GetComponent<Image>().sprite.name;

    [Fact]
    public void OpeningOnAFreshInstallShowsEveryLockWithSoundOn()
    {
        // Time, pause and the locks are set to the opposite of the expected result first, so the
        // assertions prove Open itself sets them.
        Time.timeScale = 0;
        AudioListener.pause = true;
        foreach (GameObject l in Locks) l.SetActive(false);
        scene.Open();

        Assert.Equal(20, Locks.Length);
        Assert.All(Locks, l => Assert.True(l.activeSelf, l.name));
        Assert.False(Menu.Loading.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("SoundOnSprite", Sprite);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void OpeningHidesOnlyTheLocksOfSavedProgressAndTheMissionLockFollowsLevel10()
    {
        // Both keys hold 3, yet only level 3's lock is expected hidden, so a key being present is
        // not enough to remove a lock.
        PlayerPrefs.SetInt("level_3", 3);
        PlayerPrefs.SetInt("level_4", 3);
        scene.Open();

        Assert.False(Menu.level_3_lock.activeSelf);
        Assert.True(Menu.level_4_lock.activeSelf);
        Assert.True(Menu.Mission_Lock.activeSelf);

        PlayerPrefs.SetInt("level_10", 10);
        // Re-sending Start makes the menu read the newly saved level_10.
        scene.Frame("Start");

        Assert.False(Menu.level_10_lock.activeSelf);
        Assert.False(Menu.Mission_Lock.activeSelf);
    }

    [Fact]
    public void SoundButtonTogglesAndTheChoiceIsKeptAndFollowed()
    {
        scene.Open();
        scene.Frame("soundOnOffButton");

        Assert.Equal("SoundOffSprite", Sprite);
        Assert.True(AudioListener.pause);
        // The saved choice is 0 after turning sound off and 1 after turning it on.
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));

        // A second scene over the same PlayerPrefs acts as the next launch; pause is cleared first
        // so the check shows Open restores it from the saved choice.
        MenuScene again = new MenuScene();
        AudioListener.pause = false;
        again.Open();
        Assert.Equal("SoundOffSprite", again.menu.soundButton.GetComponent<Image>().sprite.name);
        Assert.True(AudioListener.pause);

        scene.Frame("soundOnOffButton");
        Assert.Equal("SoundOnSprite", Sprite);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));

        // Only the saved value changes, then one Update; the sprite and pause are expected to
        // follow it without a click.
        PlayerPrefs.SetInt("Sound", 0);
        Menu.SendMessage("Update");
        Assert.Equal("SoundOffSprite", Sprite);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void PlayThenMission2ThenLevel12LoadsBuildIndex3()
    {
        scene.Open();
        scene.Frame("PlayButtonFunction");

        Assert.True(Menu.Leve_Selected_Pannel.activeSelf);
        Assert.All(QuitHides.Append(Menu.Botom_Bar).Append(Menu.QuitePanel), o => Assert.False(o.activeSelf, o.name));

        scene.Frame("Mission_1_Selct");
        Assert.True(Menu.level_Panel_1.activeSelf);
        Assert.False(Menu.Leve_Selected_Pannel.activeSelf);

        scene.Frame("Mission_2_Selct");
        Assert.True(Menu.level_Panel_2.activeSelf);
        Assert.False(Menu.level_Panel_1.activeSelf);

        scene.Frame("Level_12");
        Assert.Equal(12, MainMenuScript.levelSelected);
        // Trim drops WriteLine's newline; exact equality means everything from Open through the
        // panel clicks wrote only this one line.
        Assert.Equal("SceneManager.LoadScene(3)", output.ToString().Trim());
    }

    [Fact]
    public void EachLevelHandlerSetsItsLevelAndLoadsItsBuildIndex()
    {
        scene.Open();
        for (int level = 1; level <= 20; level++)
        {
            // Cleared on each pass so each check sees only this level's load.
            output.GetStringBuilder().Clear();
            scene.Frame("Level_" + level);

            Assert.Equal(level, MainMenuScript.levelSelected);
            // Levels 1 to 10 expect build index 2 and 11 to 20 index 3; Level_12 gives
            // LoadScene(3).
            Assert.Equal($"SceneManager.LoadScene({(level <= 10 ? 2 : 3)})", output.ToString().Trim());
        }
    }

    [Fact]
    public void SettingShowsTheSettingsPanelInPlaceOfTheLevelSelection()
    {
        scene.Open();
        scene.Frame("PlayButtonFunction");
        scene.Frame("Setting");

        Assert.True(Menu.Setting_Panel.activeSelf);
        Assert.False(Menu.Leve_Selected_Pannel.activeSelf);
        Assert.All(QuitHides.Append(Menu.Botom_Bar), o => Assert.False(o.activeSelf, o.name));
    }

    [Fact]
    public void BackReturnsFromTheLevelAndSettingsPanelsToTheMainMenu()
    {
        scene.Open();
        scene.Frame("PlayButtonFunction");
        scene.Frame("Mission_2_Selct");
        scene.Frame("Setting");
        scene.Frame("BackButtonFunction");

        Assert.All(new[] { Menu.Leve_Selected_Pannel, Menu.level_Panel_1, Menu.level_Panel_2, Menu.Setting_Panel },
            o => Assert.False(o.activeSelf, o.name));
        Assert.All(QuitHides.Append(Menu.Botom_Bar).Append(Menu.MainMneuPanel), o => Assert.True(o.activeSelf, o.name));
    }

    [Fact]
    public void HelpButtonShowsTheHelpPanelAndHelpBackHidesIt()
    {
        scene.Open();
        scene.Frame("HelpButton");
        Assert.True(Menu.Help_Panel.activeSelf);

        scene.Frame("HelpBackButton");
        Assert.False(Menu.Help_Panel.activeSelf);
    }

    [Fact]
    public void EscapeOpensTheQuitPanelNoClosesItAndYesQuits()
    {
        scene.Open();
        // Runs twice so reopening the quit panel after NoButton is checked too.
        for (int time = 0; time < 2; time++)
        {
            scene.Frame("Escape");
            Assert.True(Menu.QuitePanel.activeSelf);
            Assert.All(QuitHides, o => Assert.False(o.activeSelf, o.name));

            scene.Frame("NoButton");
            Assert.False(Menu.QuitePanel.activeSelf);
            Assert.All(QuitHides, o => Assert.True(o.activeSelf, o.name));
        }

        scene.Frame("Escape");
        // Cleared after Escape so only the YesButton frame's output is compared.
        output.GetStringBuilder().Clear();
        scene.Frame("YesButton");
        Assert.Equal("Application.Quit()", output.ToString().Trim());
    }

    [Theory]
    [InlineData("PlayButtonFunction")]
    [InlineData("Setting")]
    public void EscapeOpensNothingAfterPlayOrSettings(string button)
    {
        scene.Open();
        scene.Frame(button);
        scene.Frame("BackButtonFunction");
        // After Back from Play or Settings, Escape is expected to open nothing and leave
        // PalyButton shown.
        scene.Frame("Escape");

        Assert.False(Menu.QuitePanel.activeSelf);
        Assert.True(Menu.PalyButton.activeSelf);
    }

    [Fact]
    public void UnlockAllLeavesNoLockShownAtTheNextOpening()
    {
        scene.Open();
        scene.Frame("UnlockButton");
        // The locks are checked only after Start runs again, the point where the menu next reads
        // saved progress.
        scene.Frame("Start");

        Assert.All(Locks, l => Assert.False(l.activeSelf, l.name));
    }

    [Fact]
    public void ShareHandsTheTitleAndStoreAddressToTheSharePlugIn()
    {
        scene.Open();
        scene.Frame("Share");

        Assert.Equal($"SocialNetworks.ShareURL(Sniper Shooting, {StoreAddress})", output.ToString().Trim());
    }

    [Fact]
    public void MoreOpensTheStoreAddress()
    {
        scene.Open();
        scene.Frame("MoreButton");

        Assert.Equal($"Application.OpenURL({StoreAddress})", output.ToString().Trim());
    }
}
