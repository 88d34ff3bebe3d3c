/*
 * Describes a bed block whose crash particles take their texture coordinates from the top preview
 * face.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class BedBlock : Block
    {
        public BedBlock(byte id, BlockMaterial material) : base(id, material)
        {

        }

        public override Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            // A tenth of a random value is reduced by ParticleFaceAdjustFactor and clamped to
            // 0..MaxParticleFaceOffset. The result shifts the top face corner by the same amount
            // on both axes.
            var offsetRange = Rnd.NextDouble() / 10.0f;
            var offset = MathU.Clamp((float)offsetRange - ParticleFaceAdjustFactor, 0, MaxParticleFaceOffset);
            return new Vector2(GetPreviewFace(CubeFace.Top, metaData).x + offset, GetPreviewFace(CubeFace.Top, metaData).y + offset);
        }
    }
}
