// Stand-in for the Google Mobile Ads SDK: a request to load an ad, which asks for nothing more here.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
