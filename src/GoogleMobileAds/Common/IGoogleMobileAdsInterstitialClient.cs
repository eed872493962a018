/*
 * Interstitial client contract: created from an ad unit id, then loaded, queried for readiness,
 * shown and destroyed.
 */
namespace GoogleMobileAds.Common {
    internal interface IGoogleMobileAdsInterstitialClient {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(global::GoogleMobileAds.Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
