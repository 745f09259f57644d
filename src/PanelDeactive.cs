/*
 * Exit deactivates the GameObject this component is on, such as a panel.
 */
using UnityEngine;

public class PanelDeactive : MonoBehaviour 
{
    public void Exit()
    {
        gameObject.SetActive(false);
    }
}
