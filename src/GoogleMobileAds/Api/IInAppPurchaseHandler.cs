namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for handling In-App Purchases.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Handler called when an In-App Purchase result is received.
        /// </summary>
        /// <param name="result">The In-App Purchase result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the purchase delegate is valid; otherwise false.
        /// </summary>
        /// <param name="sku">The SKU or product id.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
