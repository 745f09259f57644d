// Stand-in for the first-person controller asset's player (FPSPlayer): only its hit points and
// the heal that the scripts call.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100, maximumHitPoints = 100;

    public void HealPlayer(float healAmt, bool isHealthPickup)
    {
        hitPoints = System.Math.Min(hitPoints + healAmt, maximumHitPoints);
        Debug.Log("heal: " + name + " hit points " + hitPoints);
    }
}
