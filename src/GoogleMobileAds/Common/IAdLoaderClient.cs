namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Client for passing ad request and native delegates to submit for mediation.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// LoadAd returns nothing; its outcome is reported only through these events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
