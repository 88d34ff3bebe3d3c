/*
 * A plant block with three variants chosen by metadata 0 to 2, using the deadbush, grass and fern
 * textures. Each variant has its own size, offset and localized name. Out-of-range metadata falls
 * back to variant 0 in each lookup. Names come from the static GrassNames array, which is shared
 * by all instances and holds nulls until UpdateLocalization fills it.
 */
#region using

using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

#endregion

namespace Planet.Model.Map.Block.Data
{
    public class GrassBlock : PlantBlock
    {
        public GrassBlock(byte id, BlockMaterial material) : base(id, material)
        { }

        /// <summary>
        /// The index matches metadata: 0 is 0.75 × 0.85 × 0.75, 1 is a full-width, half-height 1 ×
        /// 0.5 × 1, and 2 is a 0.8 cube.
        /// </summary>
        private static readonly Vector3[] Size = {new Vector3(0.75f, 0.85f, 0.75f), new Vector3(1f, 0.5f, 1f), new Vector3(0.8f, 0.8f, 0.8f)};
        private readonly Vector3[] _halfSize = { Size[0] / 2, Size[1] / 2, Size[2] / 2 };


        private static readonly string[] TextureNames = { "deadbush", "grass", "fern" };

        private readonly Rect[] _textures = new Rect[3];

        private const float _crashParticleOffsetX = 0.025f;
        private const float _crashParticleOffsetY = 0.015f;

        /// <summary>
        /// Localization keys per variant. UpdateLocalization writes the translated text to
        /// GrassNames at the same index.
        /// </summary>
        public static String[] GrassTypes =
        {
            LangResources.Blocks.TallGrass, LangResources.Blocks.Grass, LangResources.Blocks.Fern
        };

        public static String[] GrassNames = new String[GrassTypes.Length];

        /// <summary>
        /// Metadata 3 or above uses texture 0.
        /// </summary>
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _textures.Length <= metaData ? _textures[0] : _textures[metaData];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < TextureNames.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(TextureNames[i]);
            }
        }

        public override int SubBlocksCount { get { return 3; } }

        public override Vector3 GetSize(byte metaData)
        {
            return Size.Length > metaData ? Size[metaData] : Size[0];
        }

        /// <summary>
        /// Centres the plant in the cell. For example, variant 0 gives (0.125, 0, 0.125) and
        /// variant 1 gives (0, 0, 0).
        /// </summary>
        public override Vector3 GetOffset(byte metaData)
        {
            return Size.Length > metaData
                ? new Vector3(0.5f - _halfSize[metaData].x, 0, 0.5f - _halfSize[metaData].z)
                : new Vector3(0.5f - _halfSize[0].x, 0, 0.5f - _halfSize[0].z);
        }

        /// <summary>
        /// The bound is checked against GrassTypes, which has the same length as GrassNames.
        /// </summary>
        public override String GetName(byte metaData = 0)
        {
            return GrassTypes.Length <= metaData ? GrassNames[0] : GrassNames[metaData];
        }

        public override String GetDisplayName(byte metaData = 0)
        {
            return GetName(metaData);
        }

        /// <summary>
        /// Shifts the particle sample point into the left preview face's rectangle by small fixed X
        /// and Y offsets.
        /// </summary>
        public override Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            return new Vector2(GetPreviewFace(CubeFace.Left, metaData).x + _crashParticleOffsetX,
                GetPreviewFace(CubeFace.Left, metaData).y + _crashParticleOffsetY);
        }

        /// <summary>
        /// Must run before GetName returns text, since until then the name slots are null.
        /// </summary>
        public override void UpdateLocalization()
        {
            for (var i = 0; i < GrassTypes.Length; i++)
            {
                GrassNames[i] = LangResources.Get(GrassTypes[i], "Blocks");
            }
        }
    }
}
