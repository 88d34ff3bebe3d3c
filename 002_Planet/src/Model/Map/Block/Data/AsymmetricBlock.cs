/*
 * Describes a non-solid directional block built by the asymmetric builder. Its vertices come from
 * the default size, and its facing is turned into a rotation about the vertical axis.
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
    public class AsymmetricBlock : DirectionalBlock
    {
        /// <summary>
        /// Hides the inherited BuildOffset with a value of 0.001 for this class.
        /// </summary>
        protected new const float BuildOffset = 0.001f;

        public AsymmetricBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsSolid = false;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
            // The class name is namespace-qualified because inside this class BlockBuilder names
            // the builder member assigned on the line above.
            Vertices = Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
        }

        public virtual Quaternion DirectionToRotation(CardinalDirections direction)
        {
            switch (direction)
            {
                case CardinalDirections.East:
                    return Quaternion.Euler(0.0f, 90.0f, 0.0f);
                case CardinalDirections.West:
                    return Quaternion.Euler(0.0f, -90.0f, 0.0f);
                case CardinalDirections.South:
                    return Quaternion.Euler(0.0f, 180.0f, 0.0f);
                // North and every other value, including Top and Bottom, fall back to no rotation.
                default:
                    return Quaternion.Euler(0.0f, 0.0f, 0.0f);
            }
        }
    }
}
