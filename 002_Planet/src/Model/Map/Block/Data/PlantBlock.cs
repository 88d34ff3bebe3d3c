/*
 * Cross-shaped plant that can stand only on ground-material blocks and is broken when the block
 * beneath it disappears.
 */
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class PlantBlock : CrossBlock {

        public PlantBlock(byte id, BlockMaterial material)
            : base(id, material) {
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition) {
            // The plant goes into hitPosition + side, so the cell below that one must hold a block
            // whose material is Ground.
            var pos = hitPosition + (Vector3i)side + Vector3i.Down;

            var block = map.GetBlock(pos.X, pos.Y, pos.Z);
            if (block == null || block.Material != BlockMaterial.Ground) {
                return false;
            }
            return base.CanBePlaced(map, side, hitPosition);
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction) {
            // Only a change reported in the Up direction matters. Position is then the supporting
            // cell, and if it is empty, the plant above it is broken.
            if (direction != Vector3i.Up) {
                return;
            }

            if (map.GetBlock(position.X, position.Y, position.Z) == null) {
                BreakBlock(map, blockProcessService, position + Vector3i.Up);
            }
        }
    }
}
