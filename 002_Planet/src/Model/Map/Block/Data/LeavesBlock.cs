/*
 * Leaf block with four variants, chosen by the low two bits of the metadata, each with its own
 * atlas texture and localized name. The names stay null until UpdateLocalization fills LeavesNames
 * from the language keys in LeavesTypes.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class LeavesBlock : LeavesBaseBlock {

        public LeavesBlock(byte id)
            : base(id, BlockMaterial.Leaves) {
            LightOpacity = 1;
            IsSolid = false;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // metaData & 3 always yields 0 to 3, so with four textures the fallback to index 0 is
            // not reached. For example, metaData 6 gives 2, the birch texture.
            var index = metaData & 3;
            return _textures.Length > index ? _textures[index] : _textures[0];
        }

        public override int SubBlocksCount {
            get { return 4; }
        }

        public override string GetName(byte metaData = 0) {
            var index = metaData & 3;
            // The bound comes from LeavesTypes but LeavesNames is read; the two have equal length
            // because LeavesNames is sized from LeavesTypes.
            return LeavesTypes.Length > index ? LeavesNames[index] : LeavesNames[0];
        }

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _textures[0] = atlasResources.GetBlockTextureRect("leaves");
            _textures[1] = atlasResources.GetBlockTextureRect("leaves_spruce");
            _textures[2] = atlasResources.GetBlockTextureRect("leaves_birch");
            _textures[3] = atlasResources.GetBlockTextureRect("leaves_jungle");
        }

        private readonly Rect[] _textures = new Rect[4];

        private static readonly string[] LeavesTypes = new string[] {
            LangResources.Blocks.OakLeaves,
            LangResources.Blocks.SpruceLeaves,
            LangResources.Blocks.BirchLeaves,
            LangResources.Blocks.JungleLeaves
        };

        /// <summary>
        /// Filled by UpdateLocalization. It must stay below LeavesTypes because its size is read
        /// during static initialization.
        /// </summary>
        private static readonly string[] LeavesNames = new string[LeavesTypes.Length];

        public override void UpdateLocalization() {
            for (var i = 0; i < LeavesTypes.Length; i++) {
                LeavesNames[i] = LangResources.Get(LeavesTypes[i], "Blocks");
            }
        }
    }
}
