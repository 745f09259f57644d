// Stand-in for the Heyzap ads plug-in (Heyzap): no network. Once started, a fetch makes an ad
// available; showing it prints and uses it up; a finished incentivized ad tells its listener.
using System.Collections.Generic;
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        internal static bool started;
        internal static readonly HashSet<string> available = new HashSet<string>();

        public static void Start(string publisherId, int options)
        {
            started = true;
            Debug.Log("Heyzap: started " + publisherId);
        }

        internal static void Fetch(string kind)
        {
            if (started && available.Add(kind)) Debug.Log("Heyzap: " + kind + " fetched");
        }

        internal static bool Show(string kind)
        {
            if (!available.Remove(kind)) return false;
            Debug.Log("Heyzap: " + kind + " shown");
            return true;
        }
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() => HeyzapAds.Fetch("interstitial");
        public static bool IsAvailable() => HeyzapAds.available.Contains("interstitial");
        public static void Show() => HeyzapAds.Show("interstitial");
    }

    public static class HZVideoAd
    {
        public static void Fetch() => HeyzapAds.Fetch("video");
        public static bool IsAvailable() => HeyzapAds.available.Contains("video");
        public static void Show() => HeyzapAds.Show("video");
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static AdDisplayListener listener;
        public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
        public static void Fetch() => HeyzapAds.Fetch("incentivized");
        public static bool IsAvailable() => HeyzapAds.available.Contains("incentivized");

        public static void Show()
        {
            if (HeyzapAds.Show("incentivized")) listener?.Invoke("incentivized_result_complete", "default");
        }
    }

    public class HZBannerShowOptions { }

    public static class HZBannerAd
    {
        /// <summary>
        /// The show options are ignored here, whereas the plug-in uses them to place the banner.
        /// </summary>
        public static void ShowWithOptions(HZBannerShowOptions showOptions)
        {
            if (HeyzapAds.started) Debug.Log("Heyzap: banner shown");
        }
    }
}
