using UnityEngine;

public class DestroyCamPanel : MonoBehaviour
{
    //For Text
    public GameObject TextPanel;
    //For TimeTo Spwan Text
    public float timeToSpwan;
    //Bool For Player
    bool isPlayer;
    // Use this for initialization
    void Start()
    {
        isPlayer = false;
    }

    //Detect Player and Active Text
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player" && isPlayer == false)
        {
            TextPanel.SetActive(true);
            Invoke("PanelShow", timeToSpwan);
            isPlayer = true;
        }
    }
    void PanelShow()
    {
        TextPanel.SetActive(false);
    }


}
