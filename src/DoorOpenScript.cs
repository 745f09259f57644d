using UnityEngine;

public class DoorOpenScript : MonoBehaviour
{
	//Script For Open Door

    //For Animation
    Animation anim;
    //For Show Open Door Text
    public GameObject OpenDoorText;
    //For Door SFX Sound
    AudioSource audio;
    //For Door IDLE
    bool isOpened;
	
    
    // Use this for initialization
    void Start()
    {
        isOpened = false;
        OpenDoorText.SetActive(false);
        anim = GetComponent<Animation>();
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    
    //Trigger Stay Function
    public void OnTriggerStay(Collider col)
    {
        //Condition Play idle
        if (col.gameObject.tag == "Player" && isOpened == false)
        {
            OpenDoorText.SetActive(true);            
            anim.Play();            
            isOpened = true;
        }               
    }

    public void PlayAnimation()
    {

        anim.Play();
        isOpened = true;
        print("Animation Play");
    }

    //Trigger Exit Function
    public void OnTriggerExit(Collider col)
    {
        OpenDoorText.SetActive(false);
    }
}
