using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class GameController : MonoBehaviour
{


    int currentLevel;

    //Static Instance 
    public static GameController instance;

    [Header("GamePlay Panels")]
    [Space(5)]
    [Tooltip("Game Play Panels win,fail,pause etc")]

    //For Win,Fail,Pause,Mission,HUDPanels
    public GameObject WinPanel, FailPanel, PausePanel, MissionPanel, HUDPanel;
     public GameObject crosshair;

    [Header("StoryMode Objects")]
    //For Mission Porposes
    [Space(5)]
    [Tooltip("Level Objective Text Show On Mission Panel")]
    public Text ObjectiveText;
    public string[] ObjectiveTxt;
    [Tooltip("Story Levels Array")]
    public GameObject[] Levels;
   
    [Header("SurvivalMode Objects")]
    //For Endless Levels of Game
    [Space(5)]

    public GameObject SurvivleLevel;    
    public Text CountText,enemyCount;
    //For HeadShots 
    public GameObject HeadShotTxt;
    //For LastObjects
    public GameObject[] lastObject;
    int kills;//For EnemyV
    int current;//For currentLevel
    public int[] EnemyArray;
    // Use this for initialization
    void Start()
    {
        AnalyticsEvent.LevelStart(MainMenu.instance.SelectedLevel);
        //Assign Static Instance of GameController
        instance = this;
        

        //TimeScale To Deactive To Mission Panel
        Time.timeScale = 0;
        if (PlayerPrefs.GetString("SurvivalMode").Contains("Story"))
        {
            //For Turn On Level And Take Data from MainMenu Class
            currentLevel = PlayerPrefs.GetInt("level");
            for (int i = 0; i < Levels.Length; i++)
            {
                if (currentLevel == i + 1)
                {
                    Levels[i].SetActive(true);
                }
                //For Following Mission Panel in Story
                MissionPanel.SetActive(true);              
                ObjectiveText.text = ObjectiveTxt[currentLevel-1];
                //DataBase For CountText
                CountText.text = "" + EnemyArray[currentLevel - 1];
                enemyCount.gameObject.SetActive(false);
            }
        }
        else
        {
              
            //For Turn on Survival Mode And Deactive gUI
            SurvivleLevel.SetActive(true);
            MissionPanel.SetActive(false);
            CountText.enabled = false;
           
        }
    }

    //Button Array
    public void Button(string function)
    {
 
        if (function == "Next")
        {
            //To Load MainMenu
            Time.timeScale = 1;
            MainMenu.LevelToLoad = true;
            SceneManager.LoadScene(0);
        }

        if (function == "Home")
        {
            //To Load MainMenu
            AnalyticsEvent.LevelQuit(MainMenu.instance.SelectedLevel);
            Time.timeScale = 1;
            MainMenu.LevelToLoad = false;
            SceneManager.LoadScene(0);

        }
        if (function == "Restart")
        {
            //To ReStart CurrentScene
            Time.timeScale = 1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

        }
        if (function == "Continue")
        {
            //For Continue To GamePlay
            PausePanel.SetActive(false);
            //TimeScale Resuem To GamePlay
            HUD(true);
        }
        if (function == "Pause")
        {
            //For Continue To Pause Scene
            PausePanel.SetActive(true);
            //TimeScale Deactive In Pause Scene
            HUD(false);
        }

        if (function == "Begin")
        {
            Time.timeScale = 1;
            MissionPanel.SetActive(false);
            HUD(true);
        }
    }

    //For Win
    public void GameWin()
    {
        AnalyticsEvent.LevelComplete(MainMenu.instance.SelectedLevel);
        AdsController.Instance.UnityVideo();
        int unlocked = PlayerPrefs.GetInt("Level-Story");
        if(currentLevel>unlocked)
        {
            //For Unlocking 
            PlayerPrefs.SetInt("Level-Story", unlocked + 1);
        }
        //Active Win Panel
        WinPanel.SetActive(true);
        //Deactive HUD
        HUDPanel.SetActive(false);
        //Deactive Pause
        PausePanel.SetActive(false);
        //Deactive Time in GamePlay
        Time.timeScale = 0;
    }
    //For Fail
    public void GameFail()
    {
        AnalyticsEvent.LevelFail(MainMenu.instance.SelectedLevel);
        AdsController.Instance.StartAppIntersitial();
        //Active Fail Panel
        FailPanel.SetActive(true);
        //Deactive Pause
        PausePanel.SetActive(false);
        //Deactive Win
        WinPanel.SetActive(false);
        //TimeScale DeActive In GameFail Panel
        HUD(false);
    }
   //For CountText
    public void EnemyCount()
    {
        //For KillCount
        kills = kills + 1;
        //For Levels Count
        current = PlayerPrefs.GetInt("level");
        //For Count Array
        CountText.text = "" +(EnemyArray[current - 1] - kills);
        //For Active Objects For LastLevels
        if (kills == 4&&current == 1)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 5 && current == 2)
        {
            //ActiveSetpice Particles
            lastObject[0].SetActive(true); 
        }
        if (kills == 6 && current == 3)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
            if (kills == 7 && current == 4 )
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 7 && current == 5)
        {
            //ActiveSetpice Particles
            lastObject[1].SetActive(true);
        }
        if (kills == 8 && current == 6)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 9 && current == 7)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 7 && current == 8)
        {
            //ActiveSetpice Particles
            lastObject[2].SetActive(true);
        }

        if (kills == 7 && current == 9)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 9 && current ==10)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 9 && current == 11)
        {
            //ActiveSetpice Particles
            lastObject[3].SetActive(true);
        }
        if (kills == 9 && current == 12)
        {
            //ActiveSetpice Particles
            lastObject[4].SetActive(true);
        }
        if (kills == 9 && current == 13)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        //For Level 14 And 15
        if (kills == 7 && current == 14)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
        if (kills == 7 && current == 15)
        {
            //Active WinPanel After DestroyParticle
            StartCoroutine(WaitForWinPanel());
        }
    }

    //Wait Active WinPanel DestroyParticle
    public IEnumerator WaitForWinPanel()
    {
        yield return new WaitForSeconds(2f);
        GameWin();
    }

    //TimeScale Deactive in HUD
    public void HUD(bool status)
    {
        if (status)
        {
            Time.timeScale = 1;
            HUDPanel.SetActive(true);
        }
        else
        {

            HUDPanel.SetActive(false);
            Time.timeScale = 0;
        }
    }
    void TimeSet()
    {
        Time.timeScale = 1;
    }
    public void TextShow()
    {
        HeadShotTxt.SetActive(true);
    }
}
