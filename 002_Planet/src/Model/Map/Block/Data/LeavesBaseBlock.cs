/*
 * Shared base for leaf blocks: a plain Block whose texture is flagged as transparent.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class LeavesBaseBlock : Block {

        public LeavesBaseBlock(byte id, BlockMaterial material)
            : base(id, material) {
            IsTransparentTexture = true;
        }
    }
}
