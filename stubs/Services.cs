// Stand-ins for the services that _ads_manager calls: the AdMob banner and interstitial, the Unity Ads
// video ad and the store of Unity's in-app purchasing. Each writes what it was asked to show; the store
// answers every purchase as unpaid.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { TopRight }

    public static class MobileAds
    {
        public static void ShowBanner(AdPosition position)
        {
            Debug.Log("AdMob banner at " + position);
        }

        public static void ShowInterstitial()
        {
            Debug.Log("AdMob interstitial");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Debug.Log("Unity Ads video ad");
        }
    }
}

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        public static void Purchase(string productId)
        {
            Debug.Log("purchase of " + productId + " refused: unpaid");
        }
    }
}
