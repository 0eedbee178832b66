// Stand-in for the Millennial Media ad SDK, which can't be had here: each call prints one line naming the ad.
public class MmediaAd
{
    static readonly MmediaAd instance = new MmediaAd();

    public static MmediaAd Instance() => instance;

    public void LoadInterstitialAd() => System.Console.WriteLine("MMedia: interstitial");
}
