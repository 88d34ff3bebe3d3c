/*
 * A stem derived from FlowerBlock that lies as a thin plate centred in its cell. It can only go on
 * top of block id 60 and draws every face with the "crops_0" rect. Once its metadata reaches 7,
 * GetState reports which horizontal neighbour holds the fruit block whose id was given at
 * construction.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StemBlock : FlowerBlock
    {
        public StemBlock(byte id, byte fruitId) : base(id)
        {
            _fruitId = fruitId;
        }

        private readonly byte _fruitId;

        private Rect _face;

        private readonly Vector3 _size = new Vector3(0.9f, 0.15f, 0.9f);
        /// <summary>
        /// Centres the plate: a 0.05 offset plus 0.9 of width leaves a 0.05 margin on both X and Z
        /// sides. The plate is 0.15 high from the cell floor.
        /// </summary>
        private readonly Vector3 _centerOffset = new Vector3(0.05f, 0f, 0.05f);

        public override Vector3 GetOffset(byte metaData)
        {
            return _centerOffset;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return _size;
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            var block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);

            // All three must hold: the base rules pass, the clicked side is Top, and the clicked
            // block exists with id 60.
            return base.CanBePlaced(map, side, hitPosition) && side == CardinalDirections.Top && block != null && block.Id == 60;
        }

        /// <summary>
        /// Returns −1 while metadata is below 7 or when no neighbour holds the fruit. Otherwise it
        /// returns 0, 1, 2 or 3 for a fruit at x−1, x+1, z−1 or z+1. The checks run in that order,
        /// so if fruits sit on both X sides the result is 0.
        /// </summary>
        public int GetState(IMap map, int x, int y, int z)
        {
            var fruitMeta = map.GetBlockData(x, y, z).Metadata;

            if (fruitMeta < 7)
            {
                return -1;
            }

            if (map.GetBlockData(x - 1, y, z).Id == _fruitId)
            {
                return 0;
            }

            if (map.GetBlockData(x + 1, y, z).Id == _fruitId)
            {
                return 1;
            }

            if (map.GetBlockData(x, y, z - 1).Id == _fruitId)
            {
                return 2;
            }

            if (map.GetBlockData(x, y, z + 1).Id == _fruitId)
            {
                return 3;
            }

            return -1;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _face = atlasResources.GetBlockTextureRect("crops_0");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _face;
        }
    }
}
