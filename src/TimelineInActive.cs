using UnityEngine;
using UnityEngine.UI;

public class TimelineInActive : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnEnable()
    {
        GameController.instance.GameWin();
    }


}
