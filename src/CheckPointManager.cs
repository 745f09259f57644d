/*
 * Moves one checkpoint marker through an ordered list of points, one step per CheckNextPoint call,
 * and hides it a second after the last point is passed.
 */
using UnityEngine;

public class CheckPointManager : MonoBehaviour
{

    public Transform[] Points;
    public GameObject CheckpointOBJ;
    int i;

    public static CheckPointManager instance;
    // Use this for initialization
    void Start()
    {
        instance = this;
        CheckpointOBJ.transform.position = Points[i].transform.position;
    }

    public void CheckNextPoint()
    {
        // With three points, calls move the marker to indices 1 and 2; the third call makes i
        // equal 3 and schedules hiding.
        i++;
        if (i < Points.Length)
        {
            CheckpointOBJ.transform.position = Points[i].transform.position;
        }
        else if (i >= Points.Length)
        {
            Invoke("HideCheckpoint", 1);
        }
    }

    public void HideCheckpoint()
    {
        CheckpointOBJ.SetActive(false);
    }
}
