/*
 * Rock block with three variants chosen by metadata, drawn with one texture on all faces and named
 * from localized keys. TextureNames and SandstoneTypes run parallel to the variant index.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class SandStoneBlock : Block {

        private readonly Rect[] _sideTextures = new Rect[3];

        public SandStoneBlock(byte id)
            : base(id, BlockMaterial.Rock) {
        }

        private static readonly string[] TextureNames = {
            "sandstone_side",
            "sandstone_chieseled",
            "sandstone_smooth"
        };

        private static readonly string[] SandstoneTypes = {
            LangResources.Blocks.SandStone,
            LangResources.Blocks.ChiseledSandstone,
            LangResources.Blocks.SmoothSandStone
        };

        private static readonly string[] SandstoneNames = new string[SandstoneTypes.Length];

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // Every face of a variant uses the same texture, and metadata of 3 or more falls back
            // to variant 0.
            return _sideTextures.Length > metaData ? _sideTextures[metaData] : _sideTextures[0];
        }

        public override int SubBlocksCount {
            get { return 3; }
        }

        public override string GetName(byte metaData = 0) {
            // The bound comes from SandstoneTypes while SandstoneNames is read; both have three
            // entries, and the names stay null until UpdateLocalization runs.
            return SandstoneTypes.Length > metaData ? SandstoneNames[metaData] : SandstoneNames[0];
        }

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            // The loop length comes from TextureNames, which must not exceed the three slots in
            // _sideTextures.
            for (var i = 0; i < TextureNames.Length; i++) {
                _sideTextures[i] = atlasResources.GetBlockTextureRect(TextureNames[i]);
            }
        }

        public override void UpdateLocalization() {
            for (var i = 0; i < SandstoneTypes.Length; i++) {
                SandstoneNames[i] = LangResources.Get(SandstoneTypes[i], "Blocks");
            }
        }
    }
}
