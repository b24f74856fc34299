/*
 * Runs the main menu scene: it switches panels for whale selection, mode and story level
 * selection, the loading overlay, sound, the quit dialog and a reward popup, and it starts game
 * scenes. Each frame, Update reads saved integer preferences. It hides water-level blockers once a
 * level's flag is set and the saved score reaches that level's threshold, and it copies the score
 * into a text field. Playing a story level takes two steps: a StoryLevelOnClickN button stores a
 * level number, then OnClickStoryPlay shows the loading overlay and loads that level three seconds
 * later. The public static flags adnot and GameGraphics.NextButtonPress are read every frame to
 * open the reward popup or to jump to level selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Update indexes 0 to 9 here, so the array needs at least ten entries in the Inspector.
    /// </summary>
    public GameObject[] waterLevel;
    public GameObject Menu;
    public GameObject PlayStoryOnClick;
    public GameObject Enviormrnt;
    public AudioSource Music;
    public GameObject SoundOn;
    public GameObject SoundOff;
    public GameObject[] WhaleSelection;
    public GameObject WhaleSelectionButton;
    public GameObject ModeImg;
    public GameObject ModeSelection;
    public GameObject LevelSelection;
    public GameObject Loading;
    public GameObject Quit;
    /// <summary>
    /// Holds the level chosen by the most recent StoryLevelOnClickN call; it stays 0 until one is
    /// pressed.
    /// </summary>
    int StoryLevelsCounter;
    public Text CoinsAdd;
    public Canvas Canvas;
    bool ads;
    public GameObject RewardDialog;
    /// <summary>
    /// When true, Update shows RewardDialog; FunctionOffReward sets it back to false.
    /// </summary>
    public static bool adnot;

    // Use this for initialization
    void Start()
    {

        print(PlayerPrefs.GetInt("Reward"));
        AdsManager.Instance.ShowBannerAtTop();
        // Invoke delays run on scaled time, so a timeScale of 0 would stall every delayed call in
        // this menu.
        Time.timeScale= 1;
        adnot = false;
        Menu.SetActive(true);
        Enviormrnt.SetActive(true);
        // WhaleSelection needs at least three entries: 0 and 1 are shown together while choosing,
        // and 2 is shown when the choice is closed.
        WhaleSelection[0].SetActive(false);
        WhaleSelection[1].SetActive(false);
        WhaleSelection[2].SetActive(true);
        RewardDialog.SetActive(false);
        WhaleSelectionButton.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // Level 1 needs only a score of 5 and no flag. For example, a score of 12 with
        // WildModeLevel2 = 1 hides blockers 0 and 1, while blocker 2 stays up even if its flag is
        // set, because 16 is not reached. These checks only hide blockers and never show them
        // again.
        if (PlayerPrefs.GetInt("MenuScore") >= 5)
        {
            waterLevel[0].SetActive(false);

        }
        if (PlayerPrefs.GetInt("WildModeLevel2") == 1 && PlayerPrefs.GetInt("MenuScore") >= 10)
        {
            waterLevel[1].SetActive(false); 
        }
        if (PlayerPrefs.GetInt("WildModeLevel3") == 1 && PlayerPrefs.GetInt("MenuScore") >= 16)
        {
            waterLevel[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("WildModeLevel4") == 1 && PlayerPrefs.GetInt("MenuScore") >= 22)
        {
            waterLevel[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("WildModeLevel5") == 1 && PlayerPrefs.GetInt("MenuScore") >= 28)
        {
            waterLevel[4].SetActive(false);
        }

        if (PlayerPrefs.GetInt("WildModeLevel6") == 1 && PlayerPrefs.GetInt("MenuScore") >= 34)
        {
            waterLevel[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("WildModeLevel7") == 1 && PlayerPrefs.GetInt("MenuScore") >= 40)
        {
            waterLevel[6].SetActive(false);
        }

        if (PlayerPrefs.GetInt("WildModeLevel8") == 1 && PlayerPrefs.GetInt("MenuScore") >= 46)
        {
            waterLevel[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("WildModeLevel9") == 1 && PlayerPrefs.GetInt("MenuScore") >= 52)
        {
            waterLevel[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("WildModeLevel10") == 1 && PlayerPrefs.GetInt("MenuScore") >= 60)
        {
            waterLevel[9].SetActive(false);
        }
        // The "00" format pads to two digits: 7 shows as "07", and 123 shows as "123".
        CoinsAdd.text = PlayerPrefs.GetInt("MenuScore").ToString("00");

        // While adnot stays true, every frame schedules another FunctionOffReward, so several
        // calls can be pending; each one hides the dialog and clears the flag.
        if (adnot)
        {
            RewardDialog.SetActive(true);
            Invoke("FunctionOffReward", 2);
        }
        // While this flag stays true, every frame forces the view back to level selection;
        // StoryLevelSelectionBlueWhaleBack clears it.
        if (GameGraphics.NextButtonPress)
        {

            Menu.SetActive(false);
            ModeSelection.SetActive(false);
            LevelSelection.SetActive(true);
        }
    }

    public void BlueWhaleOnSelection()
    {
        ads = true;
        if (ads)
        {
            AdsManager.Instance.ShowInterstitial();
            ads = false;
        }

        Menu.SetActive(false);
        WhaleSelection[0].SetActive(true);
        WhaleSelection[1].SetActive(true);
        WhaleSelection[2].SetActive(false);
        // Shows the loading overlay right away; three seconds later LoadingOnClickOff hides it and
        // reveals WhaleSelectionButton.
        Invoke("LoadingOnClick", 0);
        Invoke("LoadingOnClickOff",3);
        // BackBlueWhaleSelection resets this counter to 0.
        BlueWhaleSelection.WhaleCounter = 1;


    }

    public void RewardVideo()
    {
        // Below 4, this asks for a rewarded video; at 4 or more, it only shows the reward dialog
        // for two seconds.
        if (PlayerPrefs.GetInt("Reward") < 4)
        {
            AdsManager.Instance.Rewardedvideo();
        }
        else
        {

            if (adnot)
            {
                RewardDialog.SetActive(true);
                Invoke("FunctionOffReward", 2);
            }
            else {
                RewardDialog.SetActive(true);
                Invoke("FunctionOffReward", 2);
            }
        }
    }
    /// <summary>
    /// Invoke calls this by its name string, so renaming it would make those calls find nothing;
    /// the same holds for StoryLevels, EndLess, LoadingOnClick and LoadingOnClickOff.
    /// </summary>
    void FunctionOffReward() {
        RewardDialog.SetActive(false);
        adnot = false;
    }
    public void BackBlueWhaleSelection()
    {
        Menu.SetActive(true);
        WhaleSelection[0].SetActive(false);
        WhaleSelection[1].SetActive(false);
        WhaleSelection[2].SetActive(true);
        WhaleSelectionButton.SetActive(false);
        BlueWhaleSelection.WhaleCounter = 0;


    }
    public void ModeSelectionBlueWhale()
    {
        WhaleSelection[0].SetActive(false);
        WhaleSelection[1].SetActive(false);
        WhaleSelectionButton.SetActive(false);
        ModeSelection.SetActive(true);

    }

    public void StoryLevelSelectionBlueWhale()
    {
        WhaleSelection[0].SetActive(false);
        WhaleSelection[1].SetActive(false);
        WhaleSelectionButton.SetActive(false);
        ModeSelection.SetActive(false);
        Enviormrnt.SetActive(false);
        LevelSelection.SetActive(true);
    }

    /// <summary>
    /// Clearing NextButtonPress here is what stops Update from reopening level selection on the
    /// next frame.
    /// </summary>
    public void StoryLevelSelectionBlueWhaleBack()
    {
        WhaleSelection[0].SetActive(false);
        WhaleSelection[1].SetActive(false);
        WhaleSelectionButton.SetActive(false);
        ModeSelection.SetActive(true);
        Enviormrnt.SetActive(true);
        LevelSelection.SetActive(false);
        PlayStoryOnClick.SetActive(false);
        GameGraphics.NextButtonPress = false;
    }



    /// <summary>
    /// The whale selection, endless and story play paths all reach this through Invoke with a delay
    /// of 0.
    /// </summary>
    public void LoadingOnClick()
    {
        ads = true;
        if (ads)
        {
            AdsManager.Instance.ShowInterstitial();
            ads = false;
        }
        Loading.SetActive(true);
    }
    public void LoadingOnClickOff()
    {
        Loading.SetActive(false);
        WhaleSelectionButton.SetActive(true);
    }
    public void soundClickOn()
    {
        // Mutes by volume only, so the source keeps playing; soundClickOff sets the volume back to
        // 1.
        Music.volume = 0;
        SoundOff.SetActive(true);
        SoundOn.SetActive(false);
    }
    public void soundClickOff()
    {
        Music.volume = 1;
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
    }
    public void Rate_us()
    {
        Application.OpenURL("https://itunes.apple.com/us/developer/example-studio/id0000000000");
    }
    public void Facebook()
    {
        Application.OpenURL("https://m.facebook.com/examplestudio/?fref=ts");
    }
    public void Instagram()
    {
        Application.OpenURL("https://www.instagram.com/example_studio/?hl=en ");
    }
    public void Twiter()
    {
        Application.OpenURL("https://mobile.twitter.com/ExampleStudio ");
    }
    /// <summary>
    /// Shows a native ad and a full-screen ad, then swaps the menu for the quit dialog;
    /// ExitOnClickNO destroys the native ad and undoes the swap.
    /// </summary>
    public void ExitOnClick()
    {
        AdsManager.Instance.nativeaddsmall();
        ads = true;
        if (ads)
        {
            AdsManager.Instance.ShowUnityApplovin();
            ads = false;
        }
        Menu.SetActive(false);
        Quit.SetActive(true);
    }
    public void ExitOnClickNO()
    {
        AdsManager.Instance.NativeaSmalldestroy();
        Menu.SetActive(true);
        Quit.SetActive(false);
    }
    public void ExitOnClickYESS()
    {
        Application.Quit();
    }
    /// <summary>
    /// The loading overlay appears at once, and the endless scene starts loading two seconds later.
    /// </summary>
    public void EndLessOnClick()
    {
        Invoke("EndLess", 2);
        Invoke("LoadingOnClick", 0);
    }

    /// <summary>
    /// Choosing a level only records it and shows the play button; nothing loads until
    /// OnClickStoryPlay.
    /// </summary>
    public void StoryLevelOnClick1()
    {
        StoryLevelsCounter = 1;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick2()
    {
        StoryLevelsCounter = 2;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick3()
    {
        StoryLevelsCounter = 3;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick4()
    {
        StoryLevelsCounter = 4;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick5()
    {
        StoryLevelsCounter = 5;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick6()
    {
        StoryLevelsCounter = 6;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick7()
    {
        StoryLevelsCounter = 7;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick8()
    {
        StoryLevelsCounter = 8;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick9()
    {
        StoryLevelsCounter = 9;
        PlayStoryOnClick.SetActive(true);
    }
    public void StoryLevelOnClick10()
    {
        StoryLevelsCounter = 10;
        PlayStoryOnClick.SetActive(true);
    }

    void StoryLevels()
    {
        // Any value outside 1 to 10, including the starting 0, matches no case, so no scene loads
        // and the loading overlay shown by OnClickStoryPlay stays visible.
        switch (StoryLevelsCounter)
        {
            case 1:
                SceneManager.LoadSceneAsync("StoryLevel1");
                break;
            case 2:
                SceneManager.LoadSceneAsync("StoryLevel2");
                break;
            case 3:
                SceneManager.LoadSceneAsync("StoryLevel3");
                break;
            case 4:
                SceneManager.LoadSceneAsync("StoryLevel4");
                break;
            case 5:
                SceneManager.LoadSceneAsync("StoryLevel5");
                break;
            case 6:
                SceneManager.LoadSceneAsync("StoryLevel6");
                break;
            case 7:
                SceneManager.LoadSceneAsync("StoryLevel7");
                break;
            case 8:
                SceneManager.LoadSceneAsync("StoryLevel8");
                break;
            case 9:
                SceneManager.LoadSceneAsync("StoryLevel9");
                break;
            case 10:
                SceneManager.LoadSceneAsync("StoryLevel10");
                break;

        }
    }
    /// <summary>
    /// For example, pick level 3 and press play: the overlay appears at once, and three seconds
    /// later StoryLevel3 starts loading. StoryLevelsCounter is read only when StoryLevels runs, so
    /// a different level picked within those three seconds is the one that loads.
    /// </summary>
    public void OnClickStoryPlay()
    {
        Invoke("StoryLevels", 3);
        Invoke("LoadingOnClick", 0);
    }

    void EndLess()
    {
        // LoadSceneAsync in its default single mode replaces this menu scene once loading
        // finishes.
        SceneManager.LoadSceneAsync("EndLessMode");
    }
}
