/*
 * Drives a Unity main menu by switching which panels and buttons are active, keeping a persisted
 * sound setting in sync, and starting gameplay scenes. On Awake and Start it reads PlayerPrefs to
 * set the sound icon and pause state. Start also hides or shows a lock overlay for each of levels
 * 2 to 20. Button handlers hide the main buttons while a level-select, settings, help or quit
 * panel is open, and BackButtonFunction or NoButton bring them back. A level button stores its
 * number in the static levelSelected and loads scene index 2 for levels 1 to 10 or index 3 for
 * levels 11 to 20.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Every public method here takes no arguments and changes only active states, sprites, PlayerPrefs
/// or statics, so it can be wired to a UI Button's OnClick in the Inspector. All the GameObject
/// fields must be assigned there, because each handler calls SetActive on them without null checks.
/// </summary>
public class MainMenuScript : MonoBehaviour
{

    public GameObject PalyButton;

    public GameObject Leve_Selected_Pannel;
    public GameObject level_Panel_1;
    public GameObject level_Panel_2;

    public GameObject Setting_Panel;

    public GameObject Help_Panel;

    /// <summary>
    /// Latch for the Escape handler in Update: it is set when the quit panel opens, so holding or
    /// repeating Escape does nothing more, and only NoButton clears it.
    /// </summary>
    public bool Show_Quit = false;
    public static int Number;
    public GameObject QuitePanel;
    /// <summary>
    /// Static, so its value belongs to the class rather than this menu instance; Start and NoButton
    /// both reset it to false.
    /// </summary>
    public static bool onoff;


    public GameObject MainMneuPanel;

    /// <summary>
    /// Shown or hidden together with level_10_lock, so it follows whether level 10 is unlocked
    /// rather than having its own PlayerPrefs key.
    /// </summary>
    public GameObject Mission_Lock;
    /// <summary>
    /// Lock overlays for levels 2 to 20; level 1 has none and is always open. Start sets each one
    /// from its own PlayerPrefs key.
    /// </summary>
    public GameObject level_2_lock;
    public GameObject level_3_lock;
    public GameObject level_4_lock;
    public GameObject level_5_lock;
    public GameObject level_6_lock;
    public GameObject level_7_lock;
    public GameObject level_8_lock;
    public GameObject level_9_lock;
    public GameObject level_10_lock;
    public GameObject level_11_lock;
    public GameObject level_12_lock;
    public GameObject level_13_lock;
    public GameObject level_14_lock;
    public GameObject level_15_lock;
    public GameObject level_16_lock;
    public GameObject level_17_lock;
    public GameObject level_18_lock;
    public GameObject level_19_lock;
    public GameObject level_20_lock;

    public GameObject soundButton;   
    public GameObject More;

    public GameObject Loading;

    public GameObject helpButton;

    public GameObject Setting_Button;
    public GameObject Share_Button;
    public GameObject Rate_Button;
    public GameObject Botom_Bar;

	/// <summary>
	/// Update reads these two flags and opens the quit panel on Escape only while both are false;
	/// Start sets both to false.
	/// </summary>
	public bool playPressed;
	public bool settingsPressed;
    /// <summary>
    /// Mirrors the "Sound" PlayerPrefs value: true unless the key exists and holds 0.
    /// soundOnOffButton branches on it to decide which way to toggle.
    /// </summary>
    public bool SoundOn=true;
    bool sceneLoading;

    public Sprite SoundOnSprite;
    public Sprite SoundOffSprite;

    /// <summary>
    /// Static, so the chosen level number outlives this menu when SceneManager.LoadScene replaces
    /// the scene, and code in the gameplay scene can read it. 0 means no level has been picked
    /// since the program started.
    /// </summary>
    public static int levelSelected=0;

    /// <summary>
    /// Applies the stored sound setting before any Start runs, so the icon and AudioListener.pause
    /// are already right on the first frame. A missing "Sound" key counts as sound on, so a first
    /// launch is never muted.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
        {
            soundButton.GetComponent<Image>().sprite = SoundOffSprite;
            AudioListener.pause = true;
            SoundOn = false;
        }
        else
        {
            soundButton.GetComponent<Image>().sprite = SoundOnSprite;
            AudioListener.pause = false;
            SoundOn = true;
        }
    }

    /// <summary>
    /// Resets the menu flags, sets each level lock from PlayerPrefs, restores normal time and hides
    /// the loading overlay, then applies the sound setting again.
    /// </summary>
    void Start()
    {
        playPressed = false;
		settingsPressed = false;

        help = false;

        // A level counts as unlocked only when its key "level_N" holds exactly N, as UnlockButton
        // writes. For example "level_7" = 7 hides level_7_lock. A missing key reads as 0 and any
        // other value also fails, so those levels stay locked.
        if (PlayerPrefs.GetInt("level_2") == 2)
        {
            level_2_lock.SetActive(false);
        }
        else
        {
            level_2_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_3") == 3)
        {
            level_3_lock.SetActive(false);
        }
        else
        {
            level_3_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_4") == 4)
        {
            level_4_lock.SetActive(false);
        }
        else
        {
            level_4_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_5") == 5)
        {
            level_5_lock.SetActive(false);
        }
        else
        {
            level_5_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_6") == 6)
        {
            level_6_lock.SetActive(false);
        }
        else
        {
            level_6_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_7") == 7)
        {
            level_7_lock.SetActive(false);
        }
        else
        {
            level_7_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_8") == 8)
        {
            level_8_lock.SetActive(false);
        }
        else
        {
            level_8_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_9") == 9)
        {
            level_9_lock.SetActive(false);
        }
        else
        {
            level_9_lock.SetActive(true);
        }

        // Level 10 also drives Mission_Lock, so unlocking level 10 removes both overlays at once.
        if (PlayerPrefs.GetInt("level_10") == 10)
        {
            level_10_lock.SetActive(false);
            Mission_Lock.SetActive(false);
        }
        else
        {
            level_10_lock.SetActive(true);
            Mission_Lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_11") == 11)
        {
            level_11_lock.SetActive(false);
        }
        else
        {
            level_11_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_12") == 12)
        {
            level_12_lock.SetActive(false);
        }
        else
        {
            level_12_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_13") == 13)
        {
            level_13_lock.SetActive(false);
        }
        else
        {
            level_13_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_14") == 14)
        {
            level_14_lock.SetActive(false);
        }
        else
        {
            level_14_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_15") == 15)
        {
            level_15_lock.SetActive(false);
        }
        else
        {
            level_15_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_16") == 16)
        {
            level_16_lock.SetActive(false);
        }
        else
        {
            level_16_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_17") == 17)
        {
            level_17_lock.SetActive(false);
        }
        else
        {
            level_17_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_18") == 18)
        {
            level_18_lock.SetActive(false);
        }
        else
        {
            level_18_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_19") == 19)
        {
            level_19_lock.SetActive(false);
        }
        else
        {
            level_19_lock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_20") == 20)
        {
            level_20_lock.SetActive(false);
        }
        else
        {
            level_20_lock.SetActive(true);
        }

        // Time.timeScale is global and survives scene changes, so it is reset to 1 here so that
        // the menu runs at normal speed whatever value was last set before this scene loaded.
        Time.timeScale = 1;
        Number = 0;
        onoff = false;
        Loading.SetActive(false);

        if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
        {
            soundButton.GetComponent<Image>().sprite = SoundOffSprite;
            AudioListener.pause = true;
            SoundOn = false;
        }
        else
        {
            soundButton.GetComponent<Image>().sprite = SoundOnSprite;
            AudioListener.pause = false;
            SoundOn = true;
        }
    }


    #region SoundOnOffButtonFunction
    /// <summary>
    /// Flips the sound state, swaps the button sprite, pauses or resumes every audio source through
    /// AudioListener.pause, and saves the choice as 0 or 1 under "Sound". Because Update re-reads
    /// that key every frame, the saved value is what actually controls the sound from the next
    /// frame on.
    /// </summary>
    public void soundOnOffButton()
    {
        if (SoundOn)
        {
            soundButton.GetComponent<Image>().sprite = SoundOffSprite;
            AudioListener.pause = true;
            PlayerPrefs.SetInt("Sound", 0);
            SoundOn = false;
        }
        else
        {
            soundButton.GetComponent<Image>().sprite = SoundOnSprite;
            AudioListener.pause = false;
            PlayerPrefs.SetInt("Sound", 1);
            SoundOn = true;
        }
    }
    #endregion

    /// <summary>
    /// Each Level_N handler records N in levelSelected before loading, so the value is already set
    /// when the gameplay scene starts. The handlers differ only in that number and in the scene
    /// index.
    /// </summary>
    public void Level_1()
    {
        levelSelected = 1;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }

        // Scene index 2 in the build settings serves levels 1 to 10. The SetActive calls below
        // still run against this menu's objects after the load is requested.
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }

    public void Level_2()
    {
        levelSelected = 2;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_3()
    {
        levelSelected = 3;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_4()
    {
        levelSelected = 4;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_5()
    {
        levelSelected = 5;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_6()
    {
        levelSelected = 6;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_7()
    {
        levelSelected = 7;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_8()
    {
        levelSelected = 8;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_9()
    {
        levelSelected = 9;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_10()
    {
        levelSelected = 10;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(2);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }

    /// <summary>
    /// From level 11 on, the handlers load build index 3 instead of 2, so levels 11 to 20 share a
    /// different gameplay scene.
    /// </summary>
    public void Level_11()
    {
        levelSelected = 11;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);

        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_12()
    {
        levelSelected = 12;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_13()
    {
        levelSelected = 13;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_14()
    {
        levelSelected = 14;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_15()
    {
        levelSelected = 15;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_16()
    {
        levelSelected = 16;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_17()
    {
        levelSelected = 17;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_18()
    {
        levelSelected = 18;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_19()
    {
        levelSelected = 19;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    public void Level_20()
    {
        levelSelected = 20;

        if (!sceneLoading)
        {
            sceneLoading = true;
        }
        SceneManager.LoadScene(3);
        helpButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        PalyButton.SetActive(false);
    }
    /// <summary>
    /// Each frame, re-reads the "Sound" key to keep the icon, AudioListener.pause and SoundOn in
    /// step with the stored value, so a change written elsewhere shows up within one frame.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
        {
            soundButton.GetComponent<Image>().sprite = SoundOffSprite;
            AudioListener.pause = true;
            SoundOn = false;
        }
        else
        {
            soundButton.GetComponent<Image>().sprite = SoundOnSprite;
            AudioListener.pause = false;
            SoundOn = true;
        }

		// Escape opens the quit panel only while neither Play nor Settings was pressed since Start,
		// and Show_Quit is false.
		if(playPressed == false && settingsPressed == false){
		// When Escape opens the quit panel, it hides the same seven buttons that NoButton later
		// shows again.
		if(Input.GetKeyDown(KeyCode.Escape) && Show_Quit == false)
        {
            Show_Quit = true;
            print("working");
            QuitePanel.SetActive(true);
            PalyButton.SetActive(false);
            soundButton.SetActive(false);
            More.SetActive(false);
            helpButton.SetActive(false);
            Setting_Button.SetActive(false);
            Rate_Button.SetActive(false);
            Share_Button.SetActive(false);
        }
		}
    }

    /// <summary>
    /// Closes the application only in a built player; Unity ignores Application.Quit while running
    /// in the Editor.
    /// </summary>
    public void YesButton()
    {
        Application.Quit();
    }

    /// <summary>
    /// Restores exactly the buttons the Escape handler hides, clears the static onoff flag, and
    /// clears Show_Quit so that Escape can open the quit panel again.
    /// </summary>
    public void NoButton()
    {
        onoff = false;
        Show_Quit = false;
        QuitePanel.SetActive(false);
        PalyButton.SetActive(true);
        soundButton.SetActive(true);
        More.SetActive(true);
        helpButton.SetActive(true);
        Setting_Button.SetActive(true);
        Rate_Button.SetActive(true);
        Share_Button.SetActive(true);
    }
    /// <summary>
    /// Opens the level-select panel and hides the main buttons, the bottom bar and the quit panel.
    /// BackButtonFunction reverses this.
    /// </summary>
    public void PlayButtonFunction()
    {
		if(playPressed = true){
        Leve_Selected_Pannel.SetActive(true);
        PalyButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        helpButton.SetActive(false);
        Setting_Button.SetActive(false);
        Share_Button.SetActive(false);
        Rate_Button.SetActive(false);
        Botom_Bar.SetActive(false);
        QuitePanel.SetActive(false);
        }
    }



    /// <summary>
    /// Opens the settings panel and hides the main buttons, the bottom bar and the level-select
    /// panel; BackButtonFunction closes it again.
    /// </summary>
    public void Setting()
    {
		if(settingsPressed = true){
        Setting_Panel.SetActive(true);
        PalyButton.SetActive(false);
        soundButton.SetActive(false);
        More.SetActive(false);
        helpButton.SetActive(false);
        Leve_Selected_Pannel.SetActive(false);
        Setting_Button.SetActive(false);
        Share_Button.SetActive(false);
        Rate_Button.SetActive(false);
        Botom_Bar.SetActive(false);
		}
    }

    /// <summary>
    /// Writes each "level_N" key with the exact value N that Start checks, so every lock is hidden
    /// the next time Start runs. The locks already on screen do not change until then.
    /// </summary>
    public void UnlockButton()
    {

        // "Mission" is written here but never read anywhere in this class.
        PlayerPrefs.SetInt("Mission", 21);
        PlayerPrefs.SetInt("level_2", 2);
        PlayerPrefs.SetInt("level_3", 3);
        PlayerPrefs.SetInt("level_4", 4);
        PlayerPrefs.SetInt("level_5", 5);
        PlayerPrefs.SetInt("level_6", 6);
        PlayerPrefs.SetInt("level_7", 7);
        PlayerPrefs.SetInt("level_8", 8);
        PlayerPrefs.SetInt("level_9", 9);
        PlayerPrefs.SetInt("level_10", 10);
        PlayerPrefs.SetInt("level_11", 11);
        PlayerPrefs.SetInt("level_12", 12);
        PlayerPrefs.SetInt("level_13", 13);
        PlayerPrefs.SetInt("level_14", 14);
        PlayerPrefs.SetInt("level_15", 15);
        PlayerPrefs.SetInt("level_16", 16);
        PlayerPrefs.SetInt("level_17", 17);
        PlayerPrefs.SetInt("level_18", 18);
        PlayerPrefs.SetInt("level_19", 19);
        PlayerPrefs.SetInt("level_20", 20);

       
    }
    /// <summary>
    /// Moves from the level-select panel to the first group of level buttons, keeping the main menu
    /// buttons hidden.
    /// </summary>
    public void Mission_1_Selct()
    {
        Leve_Selected_Pannel.SetActive(false);
        level_Panel_1.SetActive(true);
        More.SetActive(false);
        PalyButton.SetActive(false);
        Setting_Button.SetActive(false);
        Share_Button.SetActive(false);
        Rate_Button.SetActive(false);
        Botom_Bar.SetActive(false);
    }
    /// <summary>
    /// Moves to the second group of level buttons and also closes level_Panel_1, so this works
    /// whether it is reached from the level-select panel or from the first group.
    /// </summary>
    public void Mission_2_Selct()
    {
        Leve_Selected_Pannel.SetActive(false);
        level_Panel_2.SetActive(true);
        More.SetActive(false);
        PalyButton.SetActive(false);
        level_Panel_1.SetActive(false);
        Setting_Button.SetActive(false);
        Share_Button.SetActive(false);
        Rate_Button.SetActive(false);
        Botom_Bar.SetActive(false);
    }
    /// <summary>
    /// Passes a fixed title and store link to SocialNetworks.ShareURL; nothing in this class
    /// depends on the result.
    /// </summary>
    public void Share()
    {
        SocialNetworks.ShareURL("Sniper Shooting", "https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }
    /// <summary>
    /// Returns to the main menu from the level-select, level-group or settings panels by closing
    /// all of them and showing every main button and the bottom bar. Help_Panel and QuitePanel are
    /// left as they are.
    /// </summary>
    public void BackButtonFunction()
    {
        Leve_Selected_Pannel.SetActive(false);
        level_Panel_1.SetActive(false);
        level_Panel_2.SetActive(false);
        MainMneuPanel.SetActive(true);
        PalyButton.SetActive(true);
        soundButton.SetActive(true);
        More.SetActive(true);
        helpButton.SetActive(true);
        Setting_Panel.SetActive(false);
        Setting_Button.SetActive(true);
        Share_Button.SetActive(true);
        Rate_Button.SetActive(true);
        Botom_Bar.SetActive(true);
    }

    /// <summary>
    /// Opens a fixed store page in the external browser or store app through Application.OpenURL.
    /// </summary>
    public void MoreButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }

    /// <summary>
    /// Only shows the help panel on top of the menu; the main buttons stay active underneath.
    /// </summary>
    public void HelpButton()
    {
        Help_Panel.SetActive(true);
    }
    bool help;
    /// <summary>
    /// Hides the help panel and changes nothing else.
    /// </summary>
    public void HelpBackButton()
    {
        Help_Panel.SetActive(false);
    }
}
