/*
 * Sand-material block that relies entirely on Block's default behaviour.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class SandBlock : Block {

        public SandBlock(byte id) 
            : base(id, BlockMaterial.Sand) {
        }
    }
}
