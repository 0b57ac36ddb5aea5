namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for processing custom in-app purchases using the sub-implementation's
    /// method.
    ///
    /// You should implement an <see cref="IDefaultInAppPurchaseProcessor"/> or this interface.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-application purchase using the subimplementations's method of
        /// in-application purchasing.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);    
    }
}
