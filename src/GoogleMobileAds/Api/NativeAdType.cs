namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents all supported native ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Ad format with assets to be shown with publisher-required formatting.
        /// </summary>
        CustomTemplate = 0
    }
}
