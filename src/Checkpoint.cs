/*
 * Advances the checkpoint manager when a Player-tagged collider enters this trigger, and isDone
 * blocks repeat entries for one second.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    public bool isDone;
    void Start()
    {
        isDone = false;
    }

    private void OnTriggerEnter(Collider user)
    {
        if (user.gameObject.tag == "Player" && !isDone )
        {
            isDone = true;
            CheckPointManager.instance.CheckNextPoint();
            Invoke("False",1);
        }
    }
    void False()
    {
        isDone = false;
    }
}
