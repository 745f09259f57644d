/*
 * Types the leveltext entry for the saved Level key into a Text, one character per typingspeed
 * seconds, with a click sound each time. Writer reschedules itself until the string ends; clear
 * resets the text and position for a retype.
 */
using UnityEngine;
using UnityEngine.UI;

public class Typer : MonoBehaviour
{
    public AudioClip ac;
    public AudioSource se;

    public Text TypingText;
    public string[] leveltext;
    int CurrentLevel;
    int index;
    public float typingspeed = 0.5f;



    public void StartWriting()
    {
        // Uses the CurrentLevel that Writer last read, which is 0 before the first Writer call.
        if (leveltext[CurrentLevel] == string.Empty)
        {
            Debug.Log("Enter Some Text to type");
        }
        else
        {
            Writer();
        }


    }
    void Writer()
    {
        CurrentLevel = PlayerPrefs.GetInt("Level");

        if (index >= leveltext[CurrentLevel].Length)
        {
            return;
        }
        TypingText.text += leveltext[CurrentLevel].ToCharArray()[index].ToString();
        index++;
        Invoke("Writer", typingspeed);
        se.PlayOneShot(ac);
    }
    public void clear()
    {
        TypingText.text = string.Empty;
        index = 0;
    }
    public void SetLevel()
    {
        PlayerPrefs.SetInt("Level", 0);

    }
    public void Wait()
    {
        Invoke("Writer", 0.02f);
    }
}
