/*
 * Describes sixteen wool colours chosen by metadata 0 to 15. Texture names are built from the
 * index. Localised names are filled by UpdateLocalization into a static array shared by all
 * instances. Metadata of 16 or more falls back to colour 0 for both texture and name.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WoolBlock : Block
    {
        private readonly Rect[] _textures = new Rect[16];

        public WoolBlock(byte id)
            : base(id, BlockMaterial.Cloth)
        {
        }

        private static readonly string[] WoolTypes = new[]
        {
            LangResources.Blocks.Wool,
            LangResources.Blocks.WoolBlack,
            LangResources.Blocks.WoolGrey,
            LangResources.Blocks.WoolRed,
            LangResources.Blocks.WoolPink,
            LangResources.Blocks.WoolGreen,
            LangResources.Blocks.WoolLime,
            LangResources.Blocks.WoolBrown,
            LangResources.Blocks.WoolYellow,
            LangResources.Blocks.WoolBlue,
            LangResources.Blocks.WoolLightBlue,
            LangResources.Blocks.WoolPurple,
            LangResources.Blocks.WoolMagenta,
            LangResources.Blocks.WoolCyan,
            LangResources.Blocks.WoolOrange,
            LangResources.Blocks.WoolLightGrey
        };

        private static readonly string[] WoolNames = new String[WoolTypes.Length];

        public override Rect GetFace(CubeFace face,
            CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Example: metadata 3 reads _textures[3], and metadata 20 reads _textures[0].
            return _textures.Length <= metaData ? _textures[0] : _textures[metaData];
        }

        public override int SubBlocksCount
        {
            get { return WoolTypes.Length; }
        }

        public override string GetName(byte metaData = 0)
        {
            // Names are null until UpdateLocalization runs on any instance.
            return WoolTypes.Length > metaData ? WoolNames[metaData] : WoolNames[0];
        }

        public override string GetDisplayName(byte metaData = 0)
        {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < WoolTypes.Length; i++)
            {
                // Atlas names follow the index, so colour 3 reads "wool_3".
                _textures[i] = atlasResources.GetBlockTextureRect("wool_" + i);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < WoolTypes.Length; i++)
            {
                WoolNames[i] = LangResources.Get(WoolTypes[i], "Blocks");
            }
        }
    }
}
