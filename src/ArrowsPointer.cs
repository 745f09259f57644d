/*
 * On the first Player-tagged trigger entry, destroys the first arrow and reveals the second;
 * isPlayer stops later entries from repeating it.
 */
using UnityEngine;

public class ArrowsPointer : MonoBehaviour
{

    public GameObject Arrow1;
    public GameObject Arrow2;
    bool isPlayer;
    // Use this for initialization
    void Start()
    {
        isPlayer = false;
    }

    //Built-In Function
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && !isPlayer)
        {
            Destroy(Arrow1);
            Arrow2.SetActive(true);
            isPlayer = true;
            print("work is done");
        }
    }
}
