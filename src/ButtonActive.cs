using UnityEngine;

public class ButtonActive : MonoBehaviour {

    public GameObject BtnSelectWeapon;


    // Use this for initialization
    void Start () {
		
	}
	
    //Button Active when we enter in trigger
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            BtnSelectWeapon.SetActive(true);
                 }
    }
}
