/*
 * Describes a directional wooden chest that acts as a container and can be opened. It shows its
 * front texture on the face that matches its facing.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class ChestBlock : DirectionalBlock
    {
        private Rect _textureSide;
        private Rect _textureTop;
        private Rect _textureFront;

        public ChestBlock(byte id) : base(id, BlockMaterial.Wood)
        {
            BlockContainer = true;
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // The `is` test is false for a null block, so an empty hit position does not by itself
            // refuse placement.
            var hitBlock = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            var isAnotherChestBlock = hitBlock is ChestBlock;
            // Placement requires the base check to pass. It also refuses the bottom side of the
            // hit block and refuses placing against another chest.
            return base.CanBePlaced(map, side, hitPosition) && side != CardinalDirections.Bottom && !isAnotherChestBlock;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _textureSide = atlasResources.GetBlockTextureRect("chest_side");
            _textureTop = atlasResources.GetBlockTextureRect("chest_top");
            _textureFront = atlasResources.GetBlockTextureRect("chest_front");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The face is first mapped through the facing direction, so the front texture follows
            // the way the chest was placed.
            face = TransformFace(face, dir);
            return face == CubeFace.Front ? _textureFront : face == CubeFace.Top ? _textureTop : _textureSide;
        }

        public override bool CanBeOpen
        {
            // Always reports that the chest can be opened.
            get { return true; }
        }
    }
}
