/*
 * Each time this object is enabled, it asks for an AdMob interstitial, which is shown only if one
 * has loaded.
 */
using UnityEngine;

public class LevelInter : MonoBehaviour
{
	void OnEnable ()
	{
		AdCallBacks.Instance.ShowAdMobInterstial ();
	}
}
