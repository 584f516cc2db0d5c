namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of a BannerView on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The values are explicit, so each name keeps its number. AdmobScript uses Bottom.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
