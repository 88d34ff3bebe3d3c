using Planet.Model.Map.Block;

namespace Planet.Enums
{
    /// <summary>
    /// Bits of BlockData.Data.
    /// </summary>
    public static class BlockFlags
    {
        /// <summary>
        /// The visible bit: the chunklet builder looks at the block again on its next rebuild.
        /// </summary>
        public const byte DamageToUpdate = BlockDataFactory.VisibleBlockMask;
    }
}
