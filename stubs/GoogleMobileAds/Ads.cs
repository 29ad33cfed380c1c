// Stand-in for the Google Mobile Ads service: no ad is fetched or drawn. Each ad says on standard output
// what was done with it; an interstitial shown is closed at once, since no ad is on screen here.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        readonly string id;
        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId;
            Console.WriteLine("ad: banner " + id + " at " + position);
        }
        public void LoadAd(AdRequest request) { Console.WriteLine("ad: banner " + id + " loaded"); }
        public void Destroy() { Console.WriteLine("ad: banner " + id + " destroyed"); }
    }

    public class InterstitialAd
    {
        readonly string id;
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;
        public InterstitialAd(string adUnitId) { id = adUnitId; }
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("ad: interstitial " + id + " loaded");
        }
        public bool IsLoaded() { return loaded; }
        public void Show()
        {
            Console.WriteLine("ad: interstitial " + id + " shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy()
        {
            loaded = false;
            Console.WriteLine("ad: interstitial " + id + " destroyed");
        }
    }
}
