namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions of a <see cref="BannerView"/> on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the BannerView at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the BannerView at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the BannerView in the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the BannerView in the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the BannerView in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the BannerView in the bottom right corner of the screen.
        /// </summary>
        BottomRight
    }
}
