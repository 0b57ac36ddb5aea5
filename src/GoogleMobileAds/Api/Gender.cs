namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender provided to an <see cref="AdRequest"/>.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The gender is not specified.
        /// </summary>
        Unknown,

        /// <summary>
        /// The gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// The gender is female.
        /// </summary>
        Female
    }
}
