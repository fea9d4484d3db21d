using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface for Android and iOS Unity Banner plugins.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// The view must exist before LoadAd, ShowBannerView or HideBannerView is called.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
