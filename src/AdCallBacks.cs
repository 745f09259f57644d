/*
 * Forwards ad requests to the AdsController singleton through public parameterless methods, which
 * Unity UI events can call. After each forward it logs a green rich-text message when the
 * ShowDebugs flag of the Ad_Ids asset is on. AdsController does all gating and network work, and
 * this class keeps no state beyond its lazily found instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdCallBacks : MonoBehaviour {

	public static AdCallBacks GlobalRefrence;

	/// <summary>
	/// Finds the first active AdCallBacks in loaded scenes on first use and caches it. It returns
	/// null if none exists, and because a destroyed cached object compares equal to null, the
	/// lookup then repeats.
	/// </summary>
	public static AdCallBacks Instance
	{
		get {
			if (GlobalRefrence == null) {
				GlobalRefrence = FindObjectOfType <AdCallBacks>();
			}
			return GlobalRefrence;
		}
	}

	public void ShowAdMobBanners()
	{
		AdsController.Instance.ShowAdMobBanner ();

		// The log runs after the forwarded call returns, so the message appears even when
		// AdsController showed nothing.
		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- ShowAdMobBanners </color>");
		}
	}

	public void HideAdMobBanners()
	{
		AdsController.Instance.HideAdMobBanner ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- HideAdMobBanners </color>");
		}
	}

	public void ShowAdMobInterstial()
	{
		AdsController.Instance.ShowAdmobInterstitial ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- ShowAdMobInterstial </color>");
		}
	}

	public void ShowAdMobRewarded()
	{
		AdsController.Instance.ShowAdMobRewardedVideo ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- ShowAdMobRewarded </color>");
		}
	}

	public void UnityVideo()
	{
		AdsController.Instance.UnityVideo ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- UnityVideo </color>");
		}
	}

	public void UnityRewardedVideo()
	{
		AdsController.Instance.ShowUnityRewardedvideo ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- UnityRewardedVideo </color>");
		}
	}

	public void HeyZapInterstial()
	{
		AdsController.Instance.ShowHeyZapInterstial ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- HeyZapInterstial </color>");
		}
	}

	public void HeyZapVideo()
	{
		AdsController.Instance.ShowHeyZapVideo ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- HeyZapVideo </color>");
		}
	}

	public void HeyZapRewardedVideo()
	{
		AdsController.Instance.HeyZapRewardedVideo ();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- HeyZapRewardedVideo </color>");
		}
	}

	/// <summary>
	/// Deletes every saved preference, including the DoNotShowAds key, so ads that key suppressed
	/// become eligible again.
	/// </summary>
	public void ResetStatus()
	{
		PlayerPrefs.DeleteAll ();
	}
		
	//This Function to show StartApp ads
	public void StartApp_Intersitial()
	{
		AdsController.Instance.StartAppIntersitial();

		if (Ad_Ids.Instance.ShowDebugs)
		{
			Debug.Log ("<color=green>Calling :- StartAppIntersitial </color>");
		}
	}

}
