// Stand-in for the Appodeal ad SDK's Android client (AppodealAds.Unity.Android): no ad network here.
// It remembers the ad types initialised, reports those as loaded, and records a shown interstitial.
namespace AppodealAds.Unity.Android
{
    using AppodealAds.Unity.Api;
    using AppodealAds.Unity.Common;

    public class AndroidAppodealClient : IAppodealAdsClient
    {
        public static int initializedTypes;
        public static int interstitialsShown;

        public void initialize(string appKey, int adTypes) => initializedTypes |= adTypes;

        public bool isLoaded(int adTypes) => (initializedTypes & adTypes) == adTypes;

        public bool show(int adTypes)
        {
            if (!isLoaded(adTypes))
                return false;
            if (adTypes == Appodeal.INTERSTITIAL)
                interstitialsShown++;
            return true;
        }

        public void disableNetwork(string network) { }

        public void disableLocationPermissionCheck() { }
    }
}
