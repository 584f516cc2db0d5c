namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface to report the result of an In-App Purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product id.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
    }
}
