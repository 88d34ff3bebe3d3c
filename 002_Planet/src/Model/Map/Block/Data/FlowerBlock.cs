/*
 * A flower gets a fixed 0.3 × 0.45 × 0.3 box that ignores metadata and sits centred on the cell
 * floor at offset (0.35, 0, 0.35).
 */
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class FlowerBlock : PlantBlock
    {
        public FlowerBlock(byte id) : base(id, BlockMaterial.Plants)
        { }
        private static readonly Vector3 Size = new Vector3(0.3f, 0.45f, 0.3f);
        private static readonly Vector3 HalfSize = Size / 2;

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return new Vector3(0.5f - HalfSize.x, 0, 0.5f - HalfSize.z);
        }

    }
}
