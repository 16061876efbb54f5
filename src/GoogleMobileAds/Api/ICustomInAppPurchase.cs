namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface representing the custom in-app purchase invoked by an advertisement. 
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The product id for the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record that the in-app purchase has been handled in accordance with the resolution
        /// specified.
        /// </summary>
        /// <param name="resolution">The resolution that the client is marking against
        /// the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
