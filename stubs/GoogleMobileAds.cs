// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): the two types the ad client interfaces name.
namespace GoogleMobileAds.Api {
    public class AdSize {
    }

    public class AdRequest {
    }
}
