namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// An interface to handle In-App Purchases.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Called when an In-App Purchase is finished.
        /// </summary>
        /// <param name="result">The In-App Purchase result.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called when an In-App Purchase is verified.
        /// </summary>
        /// <param name="sku">The SKU or product id.</param>
        bool FireIsValidPurchase(string sku);
    }
}
