namespace Planet
{
    /// <summary>
    /// Build settings that differ between platforms.
    /// </summary>
    public static class PlatformDependentConstants
    {
        /// <summary>
        /// Whether the in-game store (coins, skins, chunk rent purchases) is shown.
        /// </summary>
        public static readonly bool StoreEnabled = true;
    }
}
