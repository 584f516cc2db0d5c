namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The Gender for setting Publisher provided User Targeting Information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The implicit values 0, 1 and 2 follow declaration order, so reordering changes them.
        /// </summary>
        Unknown, Male, Female
    }
}
