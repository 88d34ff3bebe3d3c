/*
 * Ground-material cube with its own top texture and one shared side texture, both loaded from the
 * atlas in RegisterTexture.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class MyceliumBlock : Block {

        public MyceliumBlock(byte id)
            : base(id, BlockMaterial.Ground) {
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _textureTop = atlasResources.GetBlockTextureRect("mycelium_top");
            _textureSide = atlasResources.GetBlockTextureRect("mycelium_side");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // Every face except Top, the bottom included, uses the side texture.
            return face == CubeFace.Top ? _textureTop : _textureSide;
        }

        private Rect _textureTop;
        private Rect _textureSide;
    }
}
