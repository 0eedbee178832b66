// Stand-in for the MoreGamers banner SDK (MG.Events), which can't be had here: the host delivers
// the ad network's answer through Answer.
using System;
using UnityEngine;

namespace MG.Events
{
    public class EventBannerArgs : EventArgs
    {
        public string ClickURL;
        public Texture2D Image;
    }

    public static class MoreGamers
    {
        public static event EventHandler<EventBannerArgs> OnBannerReceived;
        public static event EventHandler OnBannerFailedToLoad;

        // Host only: a banner that opens clickURL, or, with null, a banner that failed to load.
        public static void Answer(string clickURL)
        {
            if (clickURL == null) OnBannerFailedToLoad?.Invoke(null, EventArgs.Empty);
            else OnBannerReceived?.Invoke(null, new EventBannerArgs { ClickURL = clickURL, Image = new Texture2D { name = "banner" } });
        }
    }
}
