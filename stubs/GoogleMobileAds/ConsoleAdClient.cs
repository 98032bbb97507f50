// Stand-in for the Google Mobile Ads SDK: a client that shows no ad and writes a line to standard
// output for each thing that it is asked to do.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Unlike the SDK's clients, this one shows nothing and only writes what it was asked.
    /// </summary>
    internal class ConsoleAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Report("banner created: " + adUnitId + ", " + adSize + ", " + position);
        }

        void IGoogleMobileAdsBannerClient.LoadAd(AdRequest request)
        {
            Report("banner loaded");
        }

        public void ShowBannerView()
        {
            Report("banner shown");
        }

        public void HideBannerView()
        {
            Report("banner hidden");
        }

        public void DestroyBannerView()
        {
            Report("banner destroyed");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            Report("interstitial created: " + adUnitId);
        }

        /// <summary>
        /// Marks the interstitial loaded at once, whereas the SDK loads it asynchronously.
        /// </summary>
        void IGoogleMobileAdsInterstitialClient.LoadAd(AdRequest request)
        {
            loaded = true;
            Report("interstitial loaded");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            Report("interstitial shown");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
            Report("interstitial destroyed");
        }

        private static void Report(string what)
        {
            Console.WriteLine("ad: " + what);
        }
    }
}
