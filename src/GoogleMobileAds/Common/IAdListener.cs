/*
 * Callbacks for raising ad lifecycle events, from loading or load failure through closing and
 * leaving the app.
 */
namespace GoogleMobileAds.Common {
    internal interface IAdListener {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
