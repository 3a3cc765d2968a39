// Stand-in for the Appodeal ad SDK (AppodealAds.Unity.Common): the client interface, with the members
// Appodeal forwards.
namespace AppodealAds.Unity.Common
{
    public interface IAppodealAdsClient
    {
        void initialize(string appKey, int adTypes);
        bool isLoaded(int adTypes);
        bool show(int adTypes);
        void disableNetwork(string network);
        void disableLocationPermissionCheck();
    }
}
