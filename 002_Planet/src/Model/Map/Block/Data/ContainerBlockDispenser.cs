/*
 * Describes a directional rock block that reuses the furnace side and top textures and shows the
 * dispenser texture on its front.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class ContainerBlockDispenser : DirectionalBlock
    {
        private Rect _textureFront;
        private Rect _textureTop;
        private Rect _textureSide;

        public ContainerBlockDispenser(byte id) : base(id, BlockMaterial.Rock)
        {

        }

        /// <summary>
        /// Must run before GetFace, which returns these three rects.
        /// </summary>
        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            _textureSide = atlasResources.GetBlockTextureRect("furnace_side");
            _textureTop = atlasResources.GetBlockTextureRect("furnace_top");
            _textureFront = atlasResources.GetBlockTextureRect("dispenser_front");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Mapping the face through the facing direction first makes the front texture follow
            // the block's orientation. Top keeps the top texture and every remaining face gets the
            // side texture.
            face = TransformFace(face, dir);
            return face == CubeFace.Front ? _textureFront : face == CubeFace.Top ? _textureTop : _textureSide;
        }
    }
}
