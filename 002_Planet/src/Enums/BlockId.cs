namespace Planet.Enums
{
    /// <summary>
    /// Block ids, the same numbers as BlockFactory's id constants.
    /// </summary>
    public enum BlockId : byte
    {
        Lava = 10,
        StillLava = 11,
        Torch = 50,
        Chest = 54,
        Workbench = 58,
        FurnaceOff = 61,
        FurnaceOn = 62,
        GlowStone = 89,
        Portal = 90,
        Jackolantern = 91,
        /// <summary>
        /// No block of this kind is registered; the id is BlockFactory.EndPortalId.
        /// </summary>
        GlobToXtown = 119
    }
}
