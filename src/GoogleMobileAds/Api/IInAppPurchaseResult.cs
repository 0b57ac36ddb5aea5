namespace GoogleMobileAds.Api
{   
    /// <summary>
    /// Interface for tracking the result of an in-app purchase.  Depending on
    /// the result of the purchase, you should call <see cref="FinishPurchase"/>.
    /// </summary>
    public interface IInAppPurchaseResult
    {  
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes a purchase for a non-consumable or non-subscription item.
        /// </summary>
        void FinishPurchase();
    }  
}
