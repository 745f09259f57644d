using UnityEngine;
using UnityEngine.UI;

public class BombDiffuse : MonoBehaviour
{
    public Slider statusBar;

    //Animation Componenet
    Animation animation;

    //For Counting Bomb Diffuse
    int x;

    //For Active
    bool isDone;
    // Use this for initialization
    void Start()
    {
        animation = GetComponent<Animation>();
        statusBar.gameObject.SetActive(false);
        x = 2;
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
            x = x + 1;
            statusBar.value = x;
            //Condition for Active Animation
            if (x == 300)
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
            x = 0;
        }

    }
    public void gamewinpanel()
    {
        GameController.instance.GameWin();
    }

}
