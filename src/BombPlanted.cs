using UnityEngine;
using UnityEngine.UI;

public class BombPlanted : MonoBehaviour
{


    public Slider slider;
    //For Timeline Play
    public GameObject timeline;
    //For Count Bomb Diffusing
    int x;
    //For IsDone
    bool isDone;


    // Use this for initialization
    void Start()
    {
        slider.gameObject.SetActive(false);
        x = 2;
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
            x = x + 1;
            slider.value = x;
            if (x == 300)
            {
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
            x = 0;
        }
    }

    //For Playing Timeline
    public void DiffuseTimeline()
    {
        timeline.SetActive(true);
    }
}
