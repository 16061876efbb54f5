using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal, so it is implemented and called only inside this assembly. OnAdFailedToLoad alone
    /// carries AdFailedToLoadEventArgs, while the other events pass plain EventArgs.
    /// CreateBannerView takes the ad unit id, size and position that the later calls work on.
    /// </summary>
    internal interface IBannerClient
    {
        /// Ad received a successful response.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad failed to receive an ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// Indicates the Ad will open as a result of user interaction.
        event EventHandler<EventArgs> OnAdOpening;

        /// Indicates the Ad has closed.
        event EventHandler<EventArgs> OnAdClosed;

        /// Indicates the Ad has caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        ///  Call to create a BannerView.
        /// </summary>
        void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Call to load an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Call to display a BannerView.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Call to hide a BannerView.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Call to destroy a BannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
