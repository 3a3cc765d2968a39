namespace AppodealAds.Unity
{
    using AppodealAds.Unity.Android;
    using AppodealAds.Unity.Common;

    internal class AppodealAdsClientFactory
    {
        internal static IAppodealAdsClient GetAppodealAdsClient()
        {
            #if UNITY_ANDROID
            return new AndroidAppodealClient();
            #else
            return new AndroidAppodealClient();
            #endif
        }
    }
}
