// Stand-in for the AdMob plug-in (GoogleMobileAds.Api): no network. A load makes the ad loaded and
// raises OnAdLoaded; a banner shows once loaded; Show raises the events that apply and prints. A shown
// interstitial stays on screen until the next frame, when the viewer closes it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("AdMob: initialized " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, TopLeft }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        public event EventHandler<EventArgs> OnAdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("AdMob: banner " + adUnitId + " loaded at " + position);
            // The loaded event is raised inside LoadAd before it returns, whereas the plug-in
            // raises it later, once the ad has arrived over the network.
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
            Show();
        }

        public void Show() => Debug.Log("AdMob: banner " + adUnitId + " shown");
        public void Hide() => Debug.Log("AdMob: banner " + adUnitId + " hidden");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded, showing;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Debug.Log("AdMob: interstitial " + adUnitId + " loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            showing = true;
            Debug.Log("AdMob: interstitial " + adUnitId + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Engine.nextFrame.Add(() =>
            {
                if (!showing) return;
                showing = false;
                Debug.Log("AdMob: interstitial " + adUnitId + " closed");
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }

        public void Destroy()
        {
            if (showing) Debug.Log("AdMob: interstitial " + adUnitId + " torn down while shown");
            loaded = showing = false;
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        string adUnitId;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Debug.Log("AdMob: rewarded video " + adUnitId + " loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => adUnitId != null;

        /// <summary>
        /// Opening, started, rewarded and closed all fire within this one call, with a fixed reward
        /// of 1, whereas the plug-in raises them while the user watches and then closes the video.
        /// </summary>
        public void Show()
        {
            if (!IsLoaded()) return;
            Debug.Log("AdMob: rewarded video " + adUnitId + " shown");
            adUnitId = null;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
