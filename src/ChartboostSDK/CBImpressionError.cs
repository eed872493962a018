using System.Linq;
using UnityEngine;

namespace ChartboostSDK
{ 
	/// <summary>
	/// Impression error to be returned with didFailToLoadInterstitial:
	/// </summary>
	/// <remarks>
	/// Android Resource: com.chartboost.sdk.CBImpressionError
	/// </remarks>
	public enum CBImpressionError {
		
		
		
		/// <summary>
		/// Indicates internal failure
		/// </summary>
		/// <remarks>This typically means that there is a malformed response from the server.</remarks>
		Internal,
		
		/// <summary>
		/// Indicates that Internet stopped working
		/// /// </summary>
		InternetUnavailable,
		
		/// <summary>
		/// Indicates too many connections to api provider
		/// /// </summary>
		TooManyConnections,
		
		/// <summary>
		/// Indicates wrong orientation
		/// /// </summary>
		WrongOrientation,
		
		/// <summary>
		/// Indicates that interstitials are disabled for the first session
		/// /// </summary>
		FirstSessionInterstitialsDisabled,
		
		/// <summary>
		/// Indicates network error of any kind not addressed in another error code
		/// /// </summary>
		NetworkFailure,
		
		/// <summary>
		/// Indicates there is currently no ad to be displayed
		/// /// </summary>
		NoAdFound,
		
		/// <summary>
		/// Indicates that the impression is already visible
		/// /// </summary>
		ImpressionAlreadyVisible = 8,
		
		/// <summary>
		/// Indicates that cb is unable to determine host app activity
		/// /// </summary>
		NoHostActivity,
		
		/// <summary>
		/// Indicates that the impression was closed due to a user interaction
		/// /// </summary>
		UserCancellation
		
	};
}
