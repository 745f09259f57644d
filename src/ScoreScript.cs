using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour
{
    //Static For Score
    public static int score;
    Text text;
    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        //For Score Text
        text.text = score + " $";
        PlayerPrefs.SetInt("CurrentScore", score);
        //Best Game Score For The Career Leaderboard
        if (score > PlayerPrefs.GetInt("CareerHighestInGame"))
        {
            PlayerPrefs.SetInt("CareerHighestInGame", score);
        }
    }
}
