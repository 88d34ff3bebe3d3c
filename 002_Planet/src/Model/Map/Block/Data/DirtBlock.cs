/*
 * Plain ground-material block with no behaviour beyond its base block.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class DirtBlock : Block
    {
        public DirtBlock(byte id) : base(id, BlockMaterial.Ground)
        {
        }
    }
}
