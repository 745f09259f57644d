/*
 * Checks for network access and, if any, shows the ad panel 1.5 seconds later with one of two
 * promo objects picked at random. Its public methods open store pages when buttons call them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ads : MonoBehaviour
{
    public GameObject Ads_Panel;
    public GameObject[] Obj;
    void Awake()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Invoke("Activate", 1.5f);
        }
    }

    void Activate()
    {
        Ads_Panel.SetActive(true);

        // Values 0 to 499 split evenly between even and odd, so each object has about a half
        // chance.
        if (Random.Range(0, 500) % 2 == 0)
        {
            Obj[0].SetActive(true);
        }
        else
        {
            Obj[1].SetActive(true);
        }

    }

    public void ArmyFPSGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.armyshooter");
    }
    public void FootballGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
    }
    public void DriftingGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.driftcars&hl=en");
    }


}
