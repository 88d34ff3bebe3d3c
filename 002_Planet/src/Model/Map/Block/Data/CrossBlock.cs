/*
 * Base for non-cube, non-solid blocks drawn by the cross builder. These blocks have no facing, a
 * zero build tool offset and a small dropped-item scale, and take their crash particles from the
 * left preview face.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public abstract class CrossBlock : Block
    {
        private const float _previewFaceOffset = 0.025f;

        protected CrossBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = false;
            IsSolid = false;
        }

        public override Vector3 BaseBuildToolOffset
        {
            get
            {
                return Vector3.zero;
            }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateCrossBuilder();
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Any direction input collapses to North, so these blocks never rotate.
            return CardinalDirections.North;
        }

        public override Vector3 DroppableItemScale()
        {
            return new Vector3(0.4f, 0.4f, 0.4f);
        }

        public override Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            // Shifts the left preview face corner by 0.025 on both axes.
            return new Vector2(GetPreviewFace(CubeFace.Left, metaData).x + _previewFaceOffset, GetPreviewFace(CubeFace.Left, metaData).y + _previewFaceOffset);
        }
    }
}
