namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum for the purchase completion.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Final outcome passed to ICustomInAppPurchase.RecordResolution.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
