/*
 * Fills a slider once per physics step while the Player stays in the trigger. Leaving early hides
 * the slider and resets it, and reaching 300 turns on a timeline object and locks further
 * progress. Entry also plays the standby radio clip, so RadioChatter.instance must already be set.
 */
using UnityEngine;
using UnityEngine.UI;

public class BombPlanted : MonoBehaviour
{


    public Slider slider;
    //For Timeline Play
    public GameObject timeline;
    //For Count Bomb Diffusing
    int progress;
    //For IsDone
    bool isDone;


    // Use this for initialization
    void Start()
    {
        slider.gameObject.SetActive(false);
        // A first uninterrupted stay needs 298 steps from 2, but after any exit the count restarts
        // at 0 and needs 300.
        progress = 2;
        isDone = false;
    }


    //Built-In Function
    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player" && isDone == false)
        {
            slider.gameObject.SetActive(true);
            RadioChatter.instance.standbysound();
        }
    }

    //Built-In Function
    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player" && isDone == false)
        {
            progress = progress + 1;
            slider.value = progress;
            if (progress == 300)
            {
                // Set before the timeline starts so further stay calls stop counting past 300.
                isDone = true;
                DiffuseTimeline();
            }
        }
    }

    //Built-In Function
    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player" && isDone == false)
        {
            slider.gameObject.SetActive(false);
            slider.value = 0;
            progress = 0;
        }
    }

    //For Playing Timeline
    public void DiffuseTimeline()
    {
        timeline.SetActive(true);
    }
}
