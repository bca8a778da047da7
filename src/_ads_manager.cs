using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using GoogleMobileAds.Api;

/// <summary>
/// Ads and deals for every scene: the AdMob banner and interstitial, the Unity Ads video ad and the
/// in-app deals. Its object is kept across scene loads.
/// </summary>
public class _ads_manager : MonoBehaviour
{
    public static _ads_manager Instance;
    // Product ids in deal-index order.
    public string[] dealProductIds = { "deal0", "deal1", "deal2", "deal3", "deal4" };

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void bannerTestShowTopRight()
    {
        MobileAds.ShowBanner(AdPosition.TopRight);
    }
    public void _show_unity_Ad()
    {
        Advertisement.Show();
    }
    public void _show_admob_interstitial_Ad()
    {
        MobileAds.ShowInterstitial();
    }
    public void inAppDeals(int index)
    {
        Store.Purchase(dealProductIds[index]);
    }
}
