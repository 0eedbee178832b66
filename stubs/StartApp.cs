// Stand-in for the StartApp ad SDK, which can't be had here: each call prints one line naming the ad.
namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool splashShown;

        public static void init() => System.Console.WriteLine("StartApp: initialized");

        public static void loadAd() => System.Console.WriteLine("StartApp: ad loaded");

        public static void showAd() => System.Console.WriteLine("StartApp: ad shown");

        // The splash shows once, though it is asked for every frame.
        public static void showSplash()
        {
            if (splashShown) return;
            splashShown = true;
            System.Console.WriteLine("StartApp: splash");
        }
    }
}
