namespace GoogleMobileAds.Api
{   
    /// <summary>
    /// Defines the properties and functions common to all purchases that will allow
    /// the SDK to match up purchases and keep track of the final resolutions.
    /// </summary>
    public interface ICustomInAppPurchase
    {   
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Indicates to the SDK that the purchase is finished and can be cleaned up
        /// and also the final resolution of this purchase in your app.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }   
}
