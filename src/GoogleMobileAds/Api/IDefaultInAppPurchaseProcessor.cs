namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface that can be implemented to listen and process for approved in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Android property that must be defined in order setup in-app purchase validations with
        /// Google Play.
        /// </summary>
        string AndroidPublicKey {get;}
        
        /// <summary>
        /// Callback to receive a request for the verification of an in-app purchase.
        /// </summary>
        /// <param name="result">Information about the completed in-app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Callback to request validation of a purchase.
        /// </summary>
        /// <param name="sku">The sku for the purported in-app purchase.</param>
        bool IsValidPurchase(string  sku);
    }
}
