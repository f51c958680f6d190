// Stand-in for Google's mobile ads SDK, an ad service: not rebuilt. Only named in the ad client
// interfaces' signatures.
namespace GoogleMobileAds.Api
{
    public class AdSize { }

    public class AdRequest { }
}
