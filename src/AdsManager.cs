using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
/// <summary>
/// The title screen's banner and interstitial. A plain class, since mainmenu makes it in a field
/// initializer, and one for the whole run, so a title screen made again shows no second banner.
/// </summary>
public class AdsManager {
	static AdsManager sharedObject;
	// Google's sample ad units, which serve test ads only.
	string bannerId = "ca-app-pub-3940256099942544/6300978111";
	string interstitialId = "ca-app-pub-3940256099942544/1033173712";
	IGoogleMobileAdsBannerClient banner = new ConsoleAdClient ();
	IGoogleMobileAdsInterstitialClient interstitial = new ConsoleAdClient ();
	
	public static AdsManager SharedObject () {
		if (sharedObject == null) {
			sharedObject = new AdsManager ();
		}
		return sharedObject;
	}
	
	AdsManager () {
		banner.CreateBannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest ());
		interstitial.CreateInterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest ());
	}
	
	public void ShowBanner () {
		banner.ShowBannerView ();
	}
	
	public void HideBanner () {
		banner.HideBannerView ();
	}
	
	// The client has no call that only hides an interstitial, so it is destroyed.
	public void HideAdmobInterstitial () {
		interstitial.DestroyInterstitial ();
	}
}
