/*
 * Describes a workbench with separate top, side and front textures. The requested face is first
 * rotated by the given direction, so the front texture follows the block's facing. The block also
 * reports that it can be opened.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WorkbenchBlock : Block
    {
        private Rect _textureTop;
        private Rect _textureSide;
        private Rect _textureFront;

        public WorkbenchBlock(byte id)
            : base(id, BlockMaterial.Wood)
        {
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _textureTop = atlasResources.GetBlockTextureRect("workbench_top");
            _textureSide = atlasResources.GetBlockTextureRect("workbench_side");
            _textureFront = atlasResources.GetBlockTextureRect("workbench_front");
        }

        public override Rect GetFace(CubeFace face,
            CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            face = TransformFace(face, dir);
            // Front and back both show the front texture, top and bottom show the top texture, and
            // left and right show the side texture.
            return (face == CubeFace.Front || face == CubeFace.Back) ? _textureFront : (face == CubeFace.Top || face == CubeFace.Bottom) ? _textureTop : _textureSide;
        }

        public override bool CanBeOpen
        {
            get { return true; }
        }
    }
}
