using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface for Android and iOS Unity Ad plugins.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Must be called before any other method on the interface.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        // Calls request a new ad on the underlying interstitial object.
        void LoadAd(AdRequest request);

        // Should return true if an interstitial ad has been successfully loaded and has not
        // been shown.
        bool IsLoaded();

        // informs the underlying ad system (platform-dependent) to show the
        // interstitial ad (overlayed on the client's current view). This only
        // works if the ad was successfully loaded.
        void ShowInterstitial();

        // Destories the interstitial ad, cleaning up any underlying native resources.
        // No other methods in this interface may be called afterwards. Calling a method
        // after this method completes results in undefined behavior.
        void DestroyInterstitial();
    }
}
