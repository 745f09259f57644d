/*
 * On the first Player trigger entry, hides the pickup model and shows a text for one second. It
 * then destroys this object about 2.3 seconds after entry; the flag blocks repeat runs meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapPickup : MonoBehaviour
{
    public GameObject PickupObject;
    public GameObject PickupText;
    bool isPickupObject;
    // Use this for initialization
    void Start()
    {
        isPickupObject = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && isPickupObject == false)
        {
            StartCoroutine(mapSign());
            isPickupObject = true;
        }
    }
    IEnumerator mapSign()
    {
        yield return new WaitForSeconds(.1f);
        PickupObject.SetActive(false);
        PickupText.SetActive(true);
        yield return new WaitForSeconds(1f);
        PickupText.SetActive(false);
        yield return new WaitForSeconds(1.2f);
        Destroy(this.gameObject);
    }

}
