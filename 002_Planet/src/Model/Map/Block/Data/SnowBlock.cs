/*
 * Crafted-snow block that lets light through fully and is not solid.
 */
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class SnowBlock : Block {

        public SnowBlock(byte id)
            : base(id, BlockMaterial.CraftedSnow) {
            LightOpacity = 0;
            IsSolid = false;
        }
    }
}
