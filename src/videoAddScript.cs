/*
 * Loads build scene index 2 seventeen seconds after this scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class videoAddScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Invoke("VideoShow", 17f);
    }


    public void VideoShow()
    {
        SceneManager.LoadScene(2);
    }
}
