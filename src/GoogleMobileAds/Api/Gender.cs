using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    /// <summary>
    /// This is the gender gender class used for targeting ad requests.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// User is male.
        /// </summary>
        Male,

        /// <summary>
        /// User is female.
        /// </summary>
        Female
    }
}
