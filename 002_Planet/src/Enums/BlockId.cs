using Planet.Model.Map.Block;

namespace Planet.Enums
{
    /// <summary>
    /// Block ids, taken from BlockFactory's id constants.
    /// </summary>
    public enum BlockId : byte
    {
        Lava = BlockFactory.LavaId,
        StillLava = BlockFactory.StillLavaId,
        Torch = BlockFactory.TorchId,
        Chest = BlockFactory.ChestId,
        Workbench = BlockFactory.WorkBenchId,
        FurnaceOff = BlockFactory.FurnaceId,
        FurnaceOn = BlockFactory.FurnaceActiveId,
        GlowStone = BlockFactory.GlowStoneId,
        Portal = BlockFactory.NetherPortalId,
        Jackolantern = BlockFactory.JackOLanternId,
        /// <summary>
        /// No block of this kind is registered.
        /// </summary>
        GlobToXtown = BlockFactory.EndPortalId
    }
}
