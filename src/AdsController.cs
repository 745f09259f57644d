/*
 * Wraps AdMob, Unity Ads, HeyZap and StartApp behind one MonoBehaviour that is kept as a single
 * instance across scene loads. The Initialize methods must run first, since they create the AdMob
 * interstitial and rewarded objects and start the other SDKs; InitializeAds does this at startup.
 * Most non-rewarded requests and shows return without effect while the PlayerPrefs key
 * DoNotShowAds exists, whatever its value, but rewarded calls never check it. A completed rewarded
 * view from AdMob, Unity Ads or HeyZap calls MainMenu.instance.UnityVideoReward, and
 * Rewarded_Video picks the network that has an ad ready.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using Heyzap;



public class AdsController : MonoBehaviour {

	private static AdsController _instance;
	/// <summary>
	/// This is the top-positioned banner. It stays null until RequestBanner runs with ads allowed,
	/// and ShowAdMobBanner and HideAdMobBanner test it for null.
	/// </summary>
	BannerView bannerView;
	BannerView bannerViewLeft;
	InterstitialAd interstitial;
	RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// Lazily finds the controller in loaded scenes and marks its GameObject to survive scene
	/// loads; Awake normally sets the field first.
	/// </summary>
	public static AdsController Instance
	{
		get{
			if(_instance == null)
			{
				_instance = FindObjectOfType<AdsController>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}

	/// <summary>
	/// The first controller to wake keeps the static slot, and any later one destroys its own
	/// GameObject, so only one set of ad objects and handlers exists.
	/// </summary>
	private void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad (this);
		}
		else if (this != _instance)
		{
			Destroy (gameObject);
		}
	}

	//------------Admob---------------

	public void InitializeAdMob()
	{
		// Starts the SDK with the app id, then attaches the rewarded handlers and begins loading
		// the first interstitial. This must precede ShowAdmobInterstitial and every rewarded call.
		MobileAds.Initialize(Ad_Ids.Instance.AppId);
		InitializeAdMobRewardedVideo ();
		RequestInterstitial ();
	}
		
	public void RequestBanner()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			this.bannerView = new BannerView (Ad_Ids.Instance.AdmobBannerId, AdSize.Banner, AdPosition.Top);
			this.bannerView.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void RequestBannerLeft()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			this.bannerViewLeft = new BannerView (Ad_Ids.Instance.AdmobBannerId, AdSize.Banner, AdPosition.TopLeft);
			this.bannerViewLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void HideAdMobBanner()
	{
		if (this.bannerView != null)
		{
			this.bannerView.Hide ();
		}
	}

	public void ShowAdMobBanner()
	{
		// A banner shows once loaded, so a first call only requests one.
		if (this.bannerView == null)
		{
			RequestBanner ();
		}
		else
		{
			this.bannerView.Show ();
		}
	}

	public void RequestInterstitial()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			if (this.interstitial != null)
			{
				// The previous ad object is destroyed before it is replaced, so a shown or stale
				// interstitial is released rather than left behind.
				this.interstitial.Destroy ();
			}

			this.interstitial = new InterstitialAd (Ad_Ids.Instance.AdmobInterstitialId);

			// Handlers are attached before LoadAd, so the loaded or failed event of this request
			// is not missed.
			this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
			this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
			this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
			this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
			this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

			this.interstitial.LoadAd (new AdRequest.Builder().Build());
		}
	}

	public void ShowAdmobInterstitial()
	{
		// An ad that is still loading or failed to load is not shown, and no new request is made
		// here. A replacement loads only when one is closed or when InitializeAdMob runs again.
		if (!PlayerPrefs.HasKey ("DoNotShowAds") && this.interstitial != null && this.interstitial.IsLoaded ())
		{
			this.interstitial.Show ();
		}
	}
		
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
			+ args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
		// A new interstitial starts loading once the shown one is closed, so the next call can have
		// one ready.
		RequestInterstitial ();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	/// <summary>
	/// Each call adds another set of handlers to the SDK's shared object, so a repeated
	/// InitializeAdMob makes each event run its handler twice.
	/// </summary>
	public void InitializeAdMobRewardedVideo()
	{
		// Get singleton reward based video ad reference.
		this.rewardBasedVideo = RewardBasedVideoAd.Instance;

		// RewardBasedVideoAd is a singleton, so handlers should only be registered once.
		this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
		this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
		this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
		this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
		this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
		this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;	
	}

	public void RequestRewardBasedVideo()
	{
		// Request a reward based video ad.
		// rewardBasedVideo is set only by InitializeAdMobRewardedVideo, which must run first.
		this.rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), Ad_Ids.Instance.AdmobRewardedVideoID);
	}

	/// <summary>
	/// This throws if InitializeAdMobRewardedVideo has not run, because rewardBasedVideo is still
	/// null; Rewarded_Video calls it before anything else.
	/// </summary>
	public bool IsAdmobRewardedVideoReady()
	{
		if (this.rewardBasedVideo.IsLoaded ())
		{
			return true;
		}
		return false;

	}

	/// <summary>
	/// When no ad is loaded, this starts a load and shows nothing, so the caller has to try again
	/// after the ad loads.
	/// </summary>
	public void ShowAdMobRewardedVideo()
	{
		// Display reward based video ad.
		if (this.rewardBasedVideo.IsLoaded())
		{
			this.rewardBasedVideo.Show();
		}
		else
		{
			RequestRewardBasedVideo ();
		}
	}

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLoaded event received");
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print(
			"HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoOpened event received");
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoStarted event received");
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoClosed event received");
	}

	/// <summary>
	/// Grants the game reward through the main menu; the Amount and Type sent by AdMob are logged
	/// but not passed on.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		print(
			"HandleRewardBasedVideoRewarded event received for "
			+ args.Amount.ToString() + " " + args.Type);
		MainMenu.instance.UnityVideoReward ();
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLeftApplication event received");
	}

	//------------Unity---------------

	public void InitializeUnityAds()
	{
		if(!Advertisement.isInitialized)
		{
			Advertisement.Initialize (Ad_Ids.Instance.unityid);
		}
	}

	public bool IsUnityRewardedVideoReady()
	{
		if (Advertisement.IsReady ("rewardedVideo"))
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	// Video-Normal Ads
	public void UnityVideo()
	{
		// IsReady with no placement checks the default placement, and when nothing is ready the
		// call does nothing.
		if (!PlayerPrefs.HasKey ("DoNotShowAds")) {
			if(Advertisement.IsReady())
			{
				Advertisement.Show();
			}
		}
	}
		
	//--Video-Rewarded Ads
	public void ShowUnityRewardedvideo()
	{
		
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions options = new ShowOptions ();
			// The reward comes from this callback rather than from Show, so it arrives only after
			// the video ends.
			options.resultCallback = HandleShowResult;
			Advertisement.Show ("rewardedVideo",options);
		}
	}
	private void HandleShowResult(ShowResult result)
	{
		// Only a fully watched video grants the reward; a skipped or failed view gives nothing.
		switch (result)
		{
			case ShowResult.Finished:
				MainMenu.instance.UnityVideoReward ();
				break;
			case ShowResult.Skipped:
				break;
			case ShowResult.Failed:
				break;
		}
	}

	//------------HeyZap---------------

	public void InitializeHeyZap()
	{
		// The listener is set before the fetches, so the result of the first fetched rewarded ad
		// is reported. The state strings are matched exactly.
		HeyzapAds.Start(Ad_Ids.Instance.heyzappid, HeyzapAds.FLAG_NO_OPTIONS);
		HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
			if ( adState.Equals("incentivized_result_complete") ) {
				// The user has watched the entire video and is given a reward.
				MainMenu.instance.UnityVideoReward ();

			}
			if ( adState.Equals("incentivized_result_incomplete") ) {
				// The user did not watch the complete video and should not be given a reward.

			}
		};
		HZIncentivizedAd.SetDisplayListener( listener );
		HZInterstitialAd.Fetch();
		HZIncentivizedAd.Fetch();
		HZVideoAd.Fetch();
	}

	public void HeyZapBanner()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			HZBannerAd.ShowWithOptions (new HZBannerShowOptions ());
		}
	}

	public void ShowHeyZapInterstial()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			if (HZInterstitialAd.IsAvailable ())
			{
				HZInterstitialAd.Show ();
			}
		}
	}

	public void ShowHeyZapVideo()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			if (HZVideoAd.IsAvailable ())
			{
				HZVideoAd.Show ();
			} else {
				HZVideoAd.Fetch ();
			}
		}
	}		

	public bool IsHeyZapRewardedAvailable()
	{
		if (HZIncentivizedAd.IsAvailable ()) {
			return true;
		} else {
			return false;
		}
		}

	public void HeyZapRewardedVideo()
	{
		if(HZIncentivizedAd.IsAvailable()) {
			HZIncentivizedAd.Show();
		} else {
			HZIncentivizedAd.Fetch();
		}
	}

	/*
	 * 
	 * 
	 * Common AD Calls
	 * 
	 */

	public void Rewarded_Video()
	{
		// Tries AdMob first, then Unity Ads, and falls back to HeyZap, which shows an ad if one is
		// available and otherwise only fetches one. For example, with only a Unity video ready,
		// the Unity path shows it and its Finished result grants the reward.
		if (IsAdmobRewardedVideoReady () == true) {
			ShowAdMobRewardedVideo ();
		}
		else if (IsUnityRewardedVideoReady () == true) {
			ShowUnityRewardedvideo ();
		}
		else {
			HeyZapRewardedVideo ();
		}
	}

	public void HeyZap_Unity_Interstitial()
	{
		// The banner is shown or requested before the DoNotShowAds check, and its request path
		// checks the key itself. A Unity video is then preferred over a HeyZap interstitial, and
		// if neither is ready nothing is shown.
		ShowAdMobBanner ();

		if (!PlayerPrefs.HasKey ("DoNotShowAds")) 
		{
			if (Advertisement.IsReady()) {
				UnityVideo ();
			} 
			else if(HZInterstitialAd.IsAvailable())
			{
				ShowHeyZapInterstial ();
			}
		}
	}

	public void Unity_HeyZap_Interstitial()
	{
		ShowAdMobBanner ();

		if (!PlayerPrefs.HasKey ("DoNotShowAds")) 
		{
			if (Advertisement.IsReady()) {
				UnityVideo ();
			} 
			else if(HZInterstitialAd.IsAvailable())
			{
				ShowHeyZapInterstial ();
			}
		}
	}

	//_StartApp_Ads
	public void StartAppIntersitial()
	{
		if (!PlayerPrefs.HasKey ("DoNotShowAds"))
		{
			// The SDK chooses the interstitial type, and with no listener this class receives no
			// result.
			StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.Automatic, null);
		}
	}

}
