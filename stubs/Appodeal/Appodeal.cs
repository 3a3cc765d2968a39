// Stand-in for the Appodeal ad SDK (AppodealAds.Unity.Api): forwards each call to the client that the
// game's AppodealAdsClientFactory hands out, as the SDK does.
namespace AppodealAds.Unity.Api
{
    using AppodealAds.Unity.Common;

    public class Appodeal
    {
        public const int INTERSTITIAL = 3;
        public const int REWARDED_VIDEO = 128;

        static IAppodealAdsClient client;

        static IAppodealAdsClient Client => client ??= AppodealAdsClientFactory.GetAppodealAdsClient();

        public static void initialize(string appKey, int adTypes) => Client.initialize(appKey, adTypes);

        public static bool isLoaded(int adTypes) => Client.isLoaded(adTypes);

        public static bool show(int adTypes) => Client.show(adTypes);

        public static void disableNetwork(string network) => Client.disableNetwork(network);

        public static void disableLocationPermissionCheck() => Client.disableLocationPermissionCheck();
    }
}
