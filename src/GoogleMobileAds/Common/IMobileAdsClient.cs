namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents the mobile ads client used for global (non-instance) operations.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the client with the specified app ID.
        /// </summary>
        /// <param name="appId">The app ID.</param>
        void Initialize(string appId);
    }
}
