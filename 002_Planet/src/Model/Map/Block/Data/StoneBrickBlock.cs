/*
 * Stone brick with four variants chosen by metadata, each with its own atlas texture and localized
 * name. RegisterTexture fills per-instance texture rects and UpdateLocalization fills a static
 * name array. Both are indexed by metadata, and any out-of-range value falls back to variant 0.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StoneBrickBlock : Block
    {
        private readonly Rect[] _textures = new Rect[4];

        public StoneBrickBlock(byte id) : base(id, BlockMaterial.Rock)
        {
        }

        private static readonly string[] BlockTypes = {
                                                            LangResources.Blocks.StoneBrick,
                                                            LangResources.Blocks.MossyStoneBrick,
                                                            LangResources.Blocks.CrackedStoneBrick,
                                                            LangResources.Blocks.ChiseledStoneBrick,
                                                      };

        /// <summary>
        /// Static, so every instance shares these names. Entries stay null until UpdateLocalization
        /// has run.
        /// </summary>
        private static readonly string[] BlockNames = new string[BlockTypes.Length];

        private static readonly string[] BlockTexturesName =
        {
            "stone_brick",
            "mossystone_brick",
            "crackedstone_brick",
            "chiseledstone_brick"
        };

        public override int SubBlocksCount
        {
            // Matches the four entries in each of the three arrays.
            get { return 4; }
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
            byte metaData = 0)
        {
            // Example: metadata 5 is past the four rects, so the variant 0 texture is returned.
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override string GetName(byte metaData = 0)
        {
            return BlockTypes.Length > metaData ? BlockNames[metaData] : BlockNames[0];
        }

        public override string GetDisplayName(byte metaData = 0)
        {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // BlockTexturesName is in the same order as BlockTypes, so one metadata index picks
            // the matching texture and name.
            for (int i = 0; i < BlockTexturesName.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockTexturesName[i]);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < BlockTypes.Length; i++)
            {
                BlockNames[i] = LangResources.Get(BlockTypes[i], "Blocks");
            }
        }
    }
}
