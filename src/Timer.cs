/*
 * Counts x down once per second on a text label and calls GameController.instance.GameWin when x
 * is zero.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    //For TimeTo Display In Text
    public Text timetext;

    //SEconds
    public int x;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(timefunction());

    }

    IEnumerator timefunction()
    {
        CheckLimit();


        timetext.text = "Time Left : " + x;
        yield return new WaitForSeconds(1);
        x = x - 1;
        timetext.text = "Time Left : " + x;
        StartCoroutine(timefunction());
    }

    public void CheckLimit()
    {

        // Checked before the decrement, so for x=3 the label shows 3, 2, 1, 0 and the win comes on
        // the following call, three seconds in.
        if (x == 0)
        {
            GameController.instance.GameWin();
        }
    }

}
