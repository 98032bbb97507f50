/*
 * Lists the error codes a Chartboost impression can fail with, numbered upward from zero.
 */
using UnityEngine;
namespace ChartboostSDK {
	public enum CBImpressionError {
		Internal=0,
		InternetUnavailable,
		TooManyConnections,
		WrongOrientation,
		FirstSessionInterstitialsDisabled,
		NetworkFailure,
		NoAdFound,
		/// <summary>
		/// The explicit 8 leaves value 7 without a name.
		/// </summary>
		ImpressionAlreadyVisible=8,
		NoHostActivity,
		UserCancellation,
		InvalidLocation,
		VideoUnAvailable,
		VideoIdMissing,
		ErrorPlayingVideo,
		InvalidResponse,
		AssetsDownloadFailure,
		ErrorCreatingView,
		ErrorDisplayingView
	}
}
