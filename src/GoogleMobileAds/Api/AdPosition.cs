using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    /// <summary>
    /// This is the position at which a GoogleMobileAds.Api.BannerView object will be placed.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Position ad at top of screen.
        /// </summary>
        Top,

        /// <summary>
        /// Position ad at bottom of screen.
        /// </summary>
        Bottom
    }
}
