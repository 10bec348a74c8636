namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so a default Gender is Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
