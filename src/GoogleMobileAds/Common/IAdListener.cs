namespace GoogleMobileAds.Common
{
    // IAdListener is an interface for clients (such as ad views, interstitials) to faciliate notifications
    // from the underlying native layer.
    internal interface IAdListener
    {
        // Called when an ad is received successfully and it is loaded.
        void FireAdLoaded();

        // Called when an Ad failed to load. A string error reason is provided.
        void FireAdFailedToLoad(string message);

        // Called when ad is clicked and a full screen view is
        // about to be presented.
        void FireAdOpened();

        // Called when the Ad has finished closing by the user.
        void FireAdClosing();

        // Called when the Ad has closed by any method.
        void FireAdClosed();

        // Called when the user chooses to leave the application and go elsewhere on the device.
        void FireAdLeftApplication();
    }
}
