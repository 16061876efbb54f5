namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface that can be implemented to listen for and process custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback to receive a request for a custom in-app purchase.
        /// </summary>
        /// <param name="purchase">The in-app purchase being requested.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
