/*
 * A plain block type that only passes its id and material to the base block.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class GlowStoneBlock : Block
    {
        public GlowStoneBlock(byte id, BlockMaterial material) : base(id, material)
        { }
    }
}
