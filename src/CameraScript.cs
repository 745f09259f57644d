using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraScript : MonoBehaviour 
{
	//For Drone Camera Script


    // Use this for initialization
    //Static Instande
    public static CameraScript instance;
    //Audio Component
    AudioSource audio;
    //Bool for PlayerDetected
    bool isDetected;
    //Animation Componenet
    public Animation anim;
    //Particle System
    public GameObject Explosion;
    //Collider
    public CapsuleCollider capsul;
    void Start()
    {
        instance = this;
        audio=GetComponent<AudioSource>();
        isDetected = false;
        Explosion.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider Col)
    {
        //Condition for Player Detected
        if (Col.gameObject.tag == "Player" && isDetected == false)
        {
            StartCoroutine(PanelShow());
            isDetected = true;
            Debug.Log("Detected");
        }
    }
    IEnumerator PanelShow()
    {
        yield return new WaitForSeconds(.1f);
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        GameObject.FindWithTag("GameController").GetComponent<GameController>().GameFail();
    }
}
