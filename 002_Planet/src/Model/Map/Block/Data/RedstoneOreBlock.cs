/*
 * Rock-material ore block that stores a glowing flag passed in at construction.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class RedstoneOreBlock : Block {

        public RedstoneOreBlock(byte id, bool glowing)
            : base(id, BlockMaterial.Rock) {
            _glowing = glowing;
        }

        private readonly bool _glowing;
    }
}
