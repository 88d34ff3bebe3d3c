/*
 * Describes a cactus block with separate top, bottom and side textures, each looked up once from
 * the atlas.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class CactusBlock : Block
    {
        private Rect _textureSide;
        private Rect _textureTop;
        private Rect _textureBottom;

        public CactusBlock(byte id) : base(id, BlockMaterial.Cactus)
        {

        }

        /// <summary>
        /// Must run before GetFace is used; until then the three rects hold their default empty
        /// value.
        /// </summary>
        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _textureSide = atlasResources.GetBlockTextureRect("cactus_side");
            _textureTop = atlasResources.GetBlockTextureRect("cactus_top");
            _textureBottom = atlasResources.GetBlockTextureRect("cactus_bottom"); 
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Direction and metadata are ignored. Top and bottom get their own rects and every
            // other face gets the side rect.
            return face == CubeFace.Top ? _textureTop : face == CubeFace.Bottom ? _textureBottom : _textureSide;
        }
    }
}
