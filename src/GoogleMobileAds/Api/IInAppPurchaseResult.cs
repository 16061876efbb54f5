namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface representing the result of an in-app purchase completed by the client.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The product ID or sku of the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finish the in-app purchase.
        /// </summary>
        void FinishPurchase();
    }
}
