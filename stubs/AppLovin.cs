// Stand-in for the AppLovin ad SDK, which can't be had here: each call prints one line naming the ad.
public static class AppLovin
{
    public static void InitializeSdk() => System.Console.WriteLine("AppLovin: SDK initialized");

    public static void ShowInterstitial() => System.Console.WriteLine("AppLovin: interstitial");
}
