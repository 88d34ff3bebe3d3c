/*
 * Stone block variant that adds nothing to StoneBlock.
 */
using Planet.Model.Map.Block.Data;

namespace Planet.Model.Map.Block.Data {

    public class ObsidianBlock : StoneBlock {

        public ObsidianBlock(byte id) : base(id) {
        }
    }
}
