/*
 * FluidBlock subclass that adds nothing and passes id and material straight to the base.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class StationaryBlock : FluidBlock
    {
        public StationaryBlock(byte id, BlockMaterial blockMaterial) : base(id, blockMaterial)
        {
        }
    }
}
