/*
 * Directional pumpkin whose faces are picked after rotating by the placement direction. The
 * constructor flag decides whether the front shows the jack texture or the plain side texture.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class PumpkinBlock : DirectionalBlock {

        private readonly bool _blockType;

        public PumpkinBlock(byte id, bool blockType)
            : base(id, BlockMaterial.Pumpkin) {
            _blockType = blockType;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            face = TransformFace(face, dir);
            // TransformFace first maps the requested face through dir. After that, Front gets the
            // face texture, Top the top texture, and every other face, bottom included, the side
            // texture.
            return face == CubeFace.Front ? _pumpkinFace : (face == CubeFace.Top ? _pumpkinTop : _pumpkinSide);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _pumpkinFace = atlasResources.GetBlockTextureRect(_blockType ? "pumpkin_jack" : "pumpkin_side");
            _pumpkinTop = atlasResources.GetBlockTextureRect("pumpkin_top");
            _pumpkinSide = atlasResources.GetBlockTextureRect("pumpkin_side");
        }

        private Rect _pumpkinFace;
        private Rect _pumpkinTop;
        private Rect _pumpkinSide;
    }
}
