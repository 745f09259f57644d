using UnityEngine;

public class DoorOpenScript : MonoBehaviour
{
	//Script For Open Door

    //For Animation
    Animation animator;
    //For Show Open Door Text
    public GameObject OpenDoorText;
    //For Door SFX Sound
    AudioSource audio;
    //For Door IDLE
    bool isOpened1;
	
    
    // Use this for initialization
    void Start()
    {
        isOpened1 = false;
        OpenDoorText.SetActive(false);
        animator = GetComponent<Animation>();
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
        if (col.gameObject.tag == "Player" && isOpened1 == false)
        {
            OpenDoorText.SetActive(true);            
            animator.Play();            
            isOpened1 = true;
        }               
    }

    public void PlayAnimation()
    {

        animator.Play();
        isOpened1 = true;
        print("Animation Play");
    }

    //Trigger Exit Function
    public void OnTriggerExit(Collider col)
    {
        OpenDoorText.SetActive(false);
    }
}
