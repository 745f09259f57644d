/*
 * Restores normal time scale at startup and starts AdMob, Unity Ads and HeyZap through
 * AdsController in that order; LoadMainMenu opens build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class InitializeAds : MonoBehaviour {

	void Start () {
		Time.timeScale = 1f;
		AdsController.Instance.InitializeAdMob ();
		AdsController.Instance.InitializeUnityAds ();
		AdsController.Instance.InitializeHeyZap ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green> Ads Initialized </color>");
		}
	}

	void LoadMainMenu () {
		SceneManager.LoadScene (1);
	}
}
