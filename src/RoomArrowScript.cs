/*
 * Each Player trigger entry swaps the first arrow for the second and shows Object; the swap
 * repeats on every Player entry.
 */
using UnityEngine;

public class RoomArrowScript : MonoBehaviour
{
    public GameObject ArrowPoint1;
    public GameObject ArrowPoint2;
    public GameObject Object;
    bool _isPlayer;
    // Use this for initialization
    void Start()
    {
        _isPlayer = false;

    }


    //Trigger Enter Function
    public void OnTriggerEnter(Collider col)
    {
        _isPlayer = false;
        if (col.gameObject.tag == "Player")
        {
            ArrowPoint1.SetActive(false);
            ArrowPoint2.SetActive(true);
            Object.SetActive(true);
            _isPlayer = true;

        }
    }
}
