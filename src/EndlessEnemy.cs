using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EndlessEnemy : MonoBehaviour
{
    //For Spawning Enemy
    int killsSinceHeal;
    //For TotalScore
    int totalKills;
    //Count for SpawnPoint and HealColltection
    int spawnOrHeal;
    //For SpawnPoint
    public GameObject SpawnerPoint;
    //For Fps Player
    public FPSPlayer fpsplayer;
    //For HealCount
    public GameObject IncreaseHealthtext;
    //For Spawn Enemy With Helth
    public Text countText;
    // Use this for initialization
    void Start()
    {
            countText.text = totalKills.ToString();
     }

    // Update is called once per frame
    void Update()
    {
    }

    public void UnlimitedEnemy()
    {
        //Count Enemy and Assign Amounts
            killsSinceHeal++;
            totalKills++;
             countText.text = totalKills.ToString();
            //For Get Health Condition
            if (killsSinceHeal == 10)
            {
                killsSinceHeal = 0;
                //Healing Player After Every 10 Enemy Killed
                fpsplayer.HealPlayer(100f, false);
                spawnOrHeal = 1;
          
                //Call In SpawnPoint
                StartCoroutine(SpawnpointActive());
            }
            //For Spawn Enemy
            spawnOrHeal = 0;
            //Call In SpawnPoint
            StartCoroutine(SpawnpointActive());
       }
     
   IEnumerator SpawnpointActive()
    {
        //Spawn Enemy Different System
        if (spawnOrHeal == 0)
        {
            yield return new WaitForSeconds(70f);
            //Active SpawnPoint
            SpawnerPoint.SetActive(true);
        }

        //Show HealTaken Text
        if (spawnOrHeal == 1)
        {
            yield return new WaitForSeconds(.2f);
            IncreaseHealthtext.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            IncreaseHealthtext.SetActive(false);
        }
       
    }


}
