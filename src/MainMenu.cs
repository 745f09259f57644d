/*
 * Sets up the main menu: on Awake it forces the resolution, keeps the screen awake and unlocks as
 * many story level buttons as the saved Level-Story count. It also folds the last run's
 * CurrentScore into HighScore and scrolls the level list to the saved level. UI buttons then call
 * its public methods to store the chosen level and mode in PlayerPrefs for the gameplay scene,
 * play click sounds, open store pages and grant rewards. GameController reads the static instance
 * and sets LevelToLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class MainMenu : MonoBehaviour
{

    //static instance
    public static MainMenu instance = null;

    //For LevelCount
    public GameObject[] StoryLevels;

    public GameObject[] levelsCount;

    //For HighScore Text
    public Text highScoreTxt, highScoreTxt1;
    //For Sounds SFX
    //First Audioclip is Normal Button & Second is Play GamePlay Button
    public AudioClip[] ButtonAudioClip;

    // For Levels
    public int SelectedLevel;


    //For Next Level
    public static bool LevelToLoad;

    public Scrollbar _Scroller;
    public float[] LevelValues;

    // Use this for initialization
    void Awake()
    {
        Screen.SetResolution(1280, 800, true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Cursor.lockState = CursorLockMode.None;
        instance = this;

        unLockStoryLevel();
        // Adds the previous run's score, and the next line zeroes it so a later menu load cannot
        // count it twice; HighScore 500 and CurrentScore 120 become 620.
        PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") + PlayerPrefs.GetInt("CurrentScore"));
        PlayerPrefs.SetInt("CurrentScore", 0);

        HighScoreTextChange();
        MoveToLevel();

    }
    public void MoveToLevel()
    {
        // Indexed directly by the saved level, default 1, so LevelValues needs more entries than
        // the highest level number.
        _Scroller.value = LevelValues[PlayerPrefs.GetInt("level",1)];
    }
    public void HighScoreTextChange()
    {
        //For Getting PlayerPrefs


        highScoreTxt.text = PlayerPrefs.GetInt("HighScore").ToString() + "$";
        highScoreTxt1.text = PlayerPrefs.GetInt("HighScore").ToString() + "$";
    }

    public void Levels(int level)
    {
        
        //For Getting Different Levels
        PlayerPrefs.SetInt("level", level);
        // Reads back the value just written, so SelectedLevel ends up equal to level.
        SelectedLevel = PlayerPrefs.GetInt("level");        
    }
    //For Unlocking Levels 
    public void unLockStoryLevel()
    {
        // A missing Level-Story key reads as 0 and unlocks nothing; StoryLevels and levelsCount
        // must each hold at least as many entries as the stored count.
        for (int i = 0; i < PlayerPrefs.GetInt("Level-Story"); i++)
        {
            StoryLevels[i].GetComponent<Button>().interactable = true;

            levelsCount[i].gameObject.SetActive(true);
        }
    }
    //For Count Codition
    public void unLockBtnCount()
    {
       
        // Same count as unLockStoryLevel, but only shows the counters and leaves button
        // interactivity unchanged.
        for (int i = 0; i < PlayerPrefs.GetInt("Level-Story"); i++)
        {
            

            levelsCount[i].gameObject.SetActive(true);
        }
    }
    //For Selecting Modes
    public void SelectModes()
    {
        //For Assigning Both Modes
        PlayerPrefs.SetString("SurvivalMode", EventSystem.current.currentSelectedGameObject.name);
    }
    //For Buttons       
    public void buttonsFunction(string button)
    {
        //On Button Events
        if (button == "Exit")
        {
            // ButtonAudioClip[0] is the ordinary click; PlayOneShot lets overlapping clicks each
            // play.
            GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[0]);
            Application.Quit();
        }
        if (button == "More")
        {
            GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[0]);
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Publisher");
        }
        if (button == "RateUs")
        {
            GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[0]);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.survivalshooter");
        }
        if (button == "Share")
        {
            GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[0]);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.survivalshooter");
        }
        // Runs for every button string, including unmatched ones, refreshing both high score
        // labels.
        HighScoreTextChange();

    }


    //For Playing Button SFX
    public void ButtonSoundPlay()
    {
        GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[0]);

    }
    //For Playing Button SFX
    public void ButtonSoundPlayLast()
    {
        GetComponent<AudioSource>().PlayOneShot(ButtonAudioClip[1]);

    }

    //Function For InAppPurchase of Levels in MainMenu
    public void InAppUnlockLevels()
    {
        // Unlocks every level regardless of Level-Story and writes nothing to PlayerPrefs, so the
        // unlock lasts only while this menu object exists.
        foreach (GameObject item in StoryLevels)
        {
            item.GetComponent<Button>().interactable = true;
        }
        foreach (GameObject item in levelsCount)
        {
            item.gameObject.SetActive(true);
        }
    }

    public void UnityVideoReward()
    {
        // Adds a fixed 200 to the stored high score, then refreshes both labels.
        PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") + 200);
        HighScoreTextChange();
    }

}
