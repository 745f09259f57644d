using UnityEngine;

public class HeadShotSound : MonoBehaviour
{


    //For Audio
    AudioSource Audio;

    //For Text To Show
    public GameObject HeadShotTxt;

    // Use this for initialization
    void Start()
    {
        Audio = GetComponent<AudioSource>();

        //Disable Text
        HeadShotTxt.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /*For Headshot Sound
	  Text Show On Screen in GamePlay */
    public void HeadSoundPlay()
    {
        Audio.Play();
        HeadShotTxt.SetActive(true);
        Invoke("Destroytxt", 2f);

    }

    //Deactive Text
    public void Destroytxt()
    {

        HeadShotTxt.SetActive(false);

    }
}
