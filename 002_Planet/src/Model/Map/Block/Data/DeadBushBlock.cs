/*
 * Describes a dead bush shaped as a 0.8 by 1 by 0.8 box centred in its cell.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class DeadBushBlock : FlowerBlock
    {
        public DeadBushBlock(byte id)
            : base(id)
        {

        }
        /// <summary>
        /// Must stay declared before HalfSize, since static initialisers run in text order and
        /// HalfSize is computed from this value.
        /// </summary>
        private static readonly Vector3 Size = new Vector3(0.8f, 1f, 0.8f);
        private static readonly Vector3 HalfSize = Size / 2f;

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // An offset of 0.5 - 0.4 = 0.1 on x and z centres the 0.8 footprint. The z offset
            // reuses the x half-size because both are 0.8.
            return new Vector3(0.5f - HalfSize.x, 0, 0.5f - HalfSize.x);
        }
    }
}
