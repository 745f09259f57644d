// Stand-in for the StartApp ads plug-in (StartApp): no network; a shown ad is printed.
using UnityEngine;

namespace StartApp
{
    public class InterstitialAd
    {
        public enum AdType { Automatic }
    }

    public class AdSdk
    {
        public static AdSdk Instance { get; } = new AdSdk();
        public void ShowDefaultAd(InterstitialAd.AdType adType, object listener) => Debug.Log("StartApp: " + adType + " ad shown");
    }
}
