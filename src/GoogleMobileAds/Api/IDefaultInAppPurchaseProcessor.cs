namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for processing non-consumable in-app purchases.
    ///
    /// See <see cref="ICustomInAppPurchaseProcessor"/> for a more custom processing
    /// pipeline.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// This returns the IAP Public Key in Android
        /// This is unused in iOS.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes the completed IAP.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the SKU is valid
        /// </summary>
        /// <returns>Returns a bool, true if the sku should be accepted.</returns>
        /// <param name="sku">Skus.</param>
        bool IsValidPurchase(string sku);
    }
}
