/*
 * Plays radio clips 0 to 5 in a repeating cycle with growing gaps between them. Clip 6 is offered
 * as a one-off standby sound through a static instance that BombPlanted calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RadioChatter : MonoBehaviour
{
    //For Talking Audio 
    public static RadioChatter instance;
    AudioSource audioSource;
    /// <summary>
    /// Needs at least seven clips, since indices 0 to 6 are played.
    /// </summary>
    public AudioClip[] audioclip;
    // Use this for initialization
    void Start()
    {
        instance = this;
        audioSource = GetComponent<AudioSource>();
        StartCoroutine(RadioChatterSound());

    }

 IEnumerator RadioChatterSound()
    {

        yield return new WaitForSeconds(4f);

        audioSource.PlayOneShot(audioclip[0]);
        yield return new WaitForSeconds(8f);

        audioSource.PlayOneShot(audioclip[1]);
        yield return new WaitForSeconds(12f);
        audioSource.PlayOneShot(audioclip[2]);

        yield return new WaitForSeconds(17f);
        audioSource.PlayOneShot(audioclip[3]);
        yield return new WaitForSeconds(20f);
        audioSource.PlayOneShot(audioclip[4]);

        yield return new WaitForSeconds(25f);
        audioSource.PlayOneShot(audioclip[5]);
        // Restarts the cycle after the last clip while the object stays active; one pass takes
        // 4+8+12+17+20+25 = 86 seconds.
        StartCoroutine(RadioChatterSound());
    }
    public void standbysound()
    {
        audioSource.PlayOneShot(audioclip[6]);
    }
}
