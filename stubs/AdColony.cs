// Stand-in for the AdColony ad SDK, which can't be had here: each call prints one line naming the ad.
public static class AdColony
{
    public static void Configure(string appVersion, string appId, params string[] zoneIds) =>
        System.Console.WriteLine("AdColony: configured, app " + appId + ", zones " + string.Join(", ", zoneIds));

    public static void ShowVideoAd(string zoneId) => System.Console.WriteLine("AdColony: video ad, zone " + zoneId);
}
