/*
 * Ground-material block with no overrides, relying on Block's defaults.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class SnowGrassBlock : Block {

        public SnowGrassBlock(byte id)
            : base(id, BlockMaterial.Ground) {
        }
    }
}
