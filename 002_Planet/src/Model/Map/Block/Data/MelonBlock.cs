/*
 * Full melon cube with one texture on its top face and another on every other face, both taken
 * from the atlas in RegisterTexture.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class MelonBlock : Block {

        public MelonBlock(byte id)
            : base(id, BlockMaterial.Pumpkin) {
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _melonSide = atlasResources.GetBlockTextureRect("melon_side");
            _melonTop = atlasResources.GetBlockTextureRect("melon_top");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // The bottom uses the side texture, since only Top is singled out.
            return (face == CubeFace.Top) ? _melonTop : _melonSide;
        }

        private Rect _melonSide;
        private Rect _melonTop;
    }
}
