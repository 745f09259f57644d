/*
 * Each time this object is enabled, activates Ref two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseButton : MonoBehaviour
{
    public GameObject Ref;
    // Use this for initialization
    void OnEnable()
    {
        Invoke("Activate", 2f);
    }
    void Activate()
    {
        Ref.SetActive(true);
    }
}
