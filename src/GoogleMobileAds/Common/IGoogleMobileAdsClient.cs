namespace GoogleMobileAds.Common
{
    using UnityEngine;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Lifecycle hooks for a single ad. None of them returns a value, so any detail reaches
    /// listeners only through arguments.
    /// </summary>
    internal interface IAdListener
    {
        void FireAdLoaded();
        /// <summary>
        /// The message string is the only failure detail passed on; there is no error code.
        /// </summary>
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        /// <summary>
        /// Closing and Closed are separate hooks, so a listener can act at either point.
        /// </summary>
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }

    /// <summary>
    /// The client side interface is used for a banner view.
    /// You can use it to create a banner, load an ad and destroy a banner.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of a banner.</param>
        /// <param name="position">The vertical alignment of a banner unit.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">The request to load an ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner ad on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner ad on the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner ad.
        /// </summary>
        void DestroyBannerView();
    }

    /// <summary>
    /// The client side interface is used for an interstitial ad.
    /// You can use it to create an interstitial ad, load an interstitial ad,
    /// check whether an ad has been loaded, show an interstitial ad and destroy
    /// the interstitial ad.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the interstitial ad.
        /// </summary>
        /// <param name="request">The request to load an interstitial ad. </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether this instance is loaded.
        /// </summary>
        /// <returns> <c>true</c> if this instance is loaded; otherwise, <c>false</c>.
        /// </returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
