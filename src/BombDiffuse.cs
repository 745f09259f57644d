using UnityEngine;
using UnityEngine.UI;

public class BombDiffuse : MonoBehaviour
{
    public Slider statusBar;

    //Animation Componenet
    Animation animation;

    //For Counting Bomb Diffuse
    int progress;

    //For Active
    bool isDone;
    // Use this for initialization
    void Start()
    {
        animation = GetComponent<Animation>();
        statusBar.gameObject.SetActive(false);
        progress = 2;
        isDone = false;
    }

    //Built-In Function
    public void OnTriggerEnter(Collider col)
    {
        //Detecting Player
        //Active Status Bar On enter In trigger
        if (col.gameObject.tag == "Player" && isDone == false)
        {
            statusBar.gameObject.SetActive(true);

        }

    }

    //Built-In Function
    public void OnTriggerStay(Collider col)
    {
        //Detecting Player
        if (col.gameObject.tag == "Player" && isDone == false)
        {
            //Increasing value of Status Bar
            progress = progress + 1;
            statusBar.value = progress;
            //Condition for Active Animation
            if (progress == 300)
            {
                animation.Play();
                Invoke("gamewinpanel", 1f);
                isDone = true;
            }

        }



    }

    //Built-In Function
    public void OnTriggerExit(Collider col)
    {
        //Detecting Player On Exit
        //Setting To Zero By Counting
        if (col.gameObject.tag == "Player" && isDone == false)
        {
            statusBar.gameObject.SetActive(false);
            statusBar.value = 0;
            progress = 0;
        }

    }
    public void gamewinpanel()
    {
        GameController.instance.GameWin();
    }

}
