namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    using UnityEngine;

    /// <summary>
    /// An interface to expose common methods of AdMob's Unity API.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        #region Banner View client

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Ad position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Asynchronously retrieves a new banner ad and prepares it to be shown.
        /// </summary>
        /// <param name="request">Ad request object with ad targeting information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();

        #endregion
    }
}
