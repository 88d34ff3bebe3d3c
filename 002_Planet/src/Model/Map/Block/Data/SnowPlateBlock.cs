/*
 * Defines a thin plate one eighth of a block tall that is not solid, can only be placed on an
 * opaque cube, and breaks when the cell beneath it empties. Its geometry comes from a fixed size
 * fed to an asymmetric builder. Placement, face visibility and neighbour updates override the base
 * block.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class SnowPlateBlock : Block
    {
        /// <summary>
        /// Full one-by-one footprint at 0.125 height, the same height the constructor gives the
        /// icon; InitBuilder turns it into vertices and GetSize returns it for every metadata
        /// value.
        /// </summary>
        private readonly Vector3 _size = new Vector3(1f, 0.125f, 1f);
        private readonly Vector3 _offset = Vector3.zero;

        public SnowPlateBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IconLocalYScale = 0.125f;
            IsSolid = false;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
            Vertices = Planet.Model.Map.Block.Builder.BlockBuilder.Bounds2Vertices(_size);
        }

        public override Vector3 BaseBuildToolOffset
        {
            get { return Vector3.zero; }
        }

        public override Vector3 GetSize(byte metaData)
        {
            return _size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return _offset;
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // The support checked is the cell under the one the plate would fill: the hit cell,
            // stepped out by the clicked side, then one down.
            Vector3i position = hitPosition + (Vector3i)side + Vector3i.Down;
            Block bottom = map.GetBlock(position.X, position.Y, position.Z);

            // A missing, non-cube or transparent support rejects placement, and so does block id
            // 44. Only after these checks pass do the base placement rules run.
            if (bottom == null || !bottom.IsCube || bottom.IsTransparent || bottom.Id == 44)
            {
                return false;
            }

            return base.CanBePlaced(map, side, hitPosition);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            // The base always gets 16 as its starting value, bit 4 set, whatever initResult the
            // caller passed.
            byte flags = base.GetVisibleFaces(blockData, worldPos, map, 16);
            return flags;
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
        {
            // Only a change reported from the Up direction is handled. If the cell at position is
            // then empty, the block one cell above position is broken.
            if (direction != Vector3i.Up)
            {
                return;
            }

            if (map.GetBlock(position.X, position.Y, position.Z) == null)
            {
                // ломаем!
                BreakBlock(map, blockProcessService, position + Vector3i.Up);
            }
        }
    }
}
