/*
 * Plain rock-material block with no behaviour beyond the base Block.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class NetherrackBlock : Block {

        public NetherrackBlock(byte id)
            : base(id, BlockMaterial.Rock) {
        }
    }
}
