namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is used to describe where a banner (either Top or Bottom of the screen).
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The explicit values fix each member's integer even if members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1
    }
}
