/*
 * Rock block with six variants selected by metadata. Each variant reuses a stone-family texture
 * from the atlas and takes its name from a localized key in BlockTypes. RegisterTexture and
 * UpdateLocalization must run before GetFace and GetName give useful results, since the rects
 * start zeroed and the names null.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class SilverFishBlock : Block {
        
        public SilverFishBlock(byte id)
            : base(id, BlockMaterial.Rock) {
        }

        /// <summary>
        /// One slot per variant, in the same order as BlockTypes and the registrations below.
        /// </summary>
        private readonly Rect[] _textures = new Rect[6];

        private static readonly string[] BlockTypes = new[] {
            LangResources.Blocks.StoneMonsterEgg,
            LangResources.Blocks.CobblestoneMonsterEgg,
            LangResources.Blocks.StoneBrickMonsterEgg,
            LangResources.Blocks.MossyStoneBrickMonsterEgg,
            LangResources.Blocks.CrackedStoneBrickMonsterEgg,
            LangResources.Blocks.ChiseledStoneBrickMonsterEgg
        };

        private static readonly string[] BlockNames = new string[BlockTypes.Length];

        public override int SubBlocksCount {
            get { return 6; }
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // All faces share the variant's texture; metadata of 6 or more falls back to the
            // texture at index 0.
            return _textures.Length > metaData ?_textures[metaData] : _textures[0];
        }

        public override string GetName(byte metaData = 0) {
            // Same fallback as GetFace: the bound comes from BlockTypes but BlockNames is read,
            // and the two are the same size.
            return BlockTypes.Length > metaData ? BlockNames[metaData] : BlockNames[0];
        }

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _textures[0] = atlasResources.GetBlockTextureRect("stone"); //StoneMonsterEgg
            _textures[1] = atlasResources.GetBlockTextureRect("cobble"); //CobblestoneMonsterEgg
            _textures[2] = atlasResources.GetBlockTextureRect("stone_brick"); //StoneBrickMonsterEgg
            _textures[3] = atlasResources.GetBlockTextureRect("mossystone_brick"); //MossyStoneBrickMonsterEgg
            _textures[4] = atlasResources.GetBlockTextureRect("crackedstone_brick"); //CrackedStoneBrickMonsterEgg
            _textures[5] = atlasResources.GetBlockTextureRect("chiseledstone_brick"); //ChiseledStoneBrickMonsterEgg
        }

        public override void UpdateLocalization() {
            for (var i = 0; i < BlockTypes.Length; i++) {
                BlockNames[i] = LangResources.Get(BlockTypes[i], "Blocks");
            }
        }
    }
}
