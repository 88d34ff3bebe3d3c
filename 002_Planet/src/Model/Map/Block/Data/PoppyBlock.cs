/*
 * Flower block with nine variants chosen by metadata. Size, HalfSize, BlockFlowerTypes and
 * BlockFlowerTextures are parallel arrays indexed by that value. Size and HalfSize give each
 * variant its box and centering, RegisterTexture loads one texture per variant, and
 * UpdateLocalization fills the display names.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class PoppyBlock : FlowerBlock {

        public PoppyBlock(byte id) : base(id) {
        }

        private static readonly Vector3[] Size = new[] {
            new Vector3(0.39f, 0.71f, 0.39f),
            new Vector3(0.62f, 0.69f, 0.62f),
            new Vector3(0.5f, 0.6f, 0.5f),
            new Vector3(0.4f, 0.5f, 0.4f),
            new Vector3(0.4f, 0.78f, 0.4f),
            new Vector3(0.4f, 0.78f, 0.4f),
            new Vector3(0.4f, 0.78f, 0.4f),
            new Vector3(0.4f, 0.78f, 0.4f),
            new Vector3(0.23f, 0.64f, 0.23f)
        };

        /// <summary>
        /// Static fields initialize in textual order, so HalfSize must stay below Size.
        /// </summary>
        private static readonly Vector3[] HalfSize = new[] {
            Size[0] / 2f, 
            Size[1] / 2f, 
            Size[2] / 2f,
            Size[3] / 2f,
            Size[4] / 2f,
            Size[5] / 2f, 
            Size[6] / 2f, 
            Size[7] / 2f, 
            Size[8] / 2f
        };

        public override Vector3 GetSize(byte metaData) {
            // metaData indexes Size directly, so it must be below 9 here; GetFace and GetName
            // instead fall back to variant 0.
            return Size[metaData];
        }

        public override Vector3 GetOffset(byte metaData) {
            // Centers the box on x and z. For example, variant 0 has a half-width of 0.195, giving
            // an offset of 0.305.
            return new Vector3(0.5f - HalfSize[metaData].x, 0f, 0.5f - HalfSize[metaData].z);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // Metadata of 9 or more shows variant 0's texture.
            return metaData < BlockFlowerTextures.Length ? _textures[metaData] : _textures[0];
        }

        public override int SubBlocksCount {
            get { return 9; }
        }

        public override string GetName(byte metaData = 0) {
            if (metaData >= BlockFlowerNames.Length) {
                metaData = 0;
            }
            return BlockFlowerNames[metaData];
        }

        /// <summary>
        /// One rect per variant, sized from BlockFlowerTypes. RegisterTexture fills it with the
        /// same index into BlockFlowerTextures, so those two arrays must keep equal length.
        /// </summary>
        private readonly Rect[] _textures = new Rect[BlockFlowerTypes.Length];

        public static string[] BlockFlowerTypes = {
            LangResources.Blocks.Poppy,
            LangResources.Blocks.BlueOrchid,
            LangResources.Blocks.Allium,
            LangResources.Blocks.AzureBluet,
            LangResources.Blocks.RedTulip,
            LangResources.Blocks.OrangeTulip,
            LangResources.Blocks.WhiteTulip,
            LangResources.Blocks.PinkTulip,
            LangResources.Blocks.OxeyeDaisy
        };

        /// <summary>
        /// Its entries are null until UpdateLocalization runs. It must follow BlockFlowerTypes in
        /// the file because its size is read during static initialization.
        /// </summary>
        public static string[] BlockFlowerNames = new string[BlockFlowerTypes.Length];

        private static readonly string[] BlockFlowerTextures = {
            "poppy",
            "blue_orchid",
            "allium",
            "azure_bluet",
            "red_tulip",
            "orange_tulip",
            "white_tulip",
            "pink_tulip",
            "oxeye_daisy"
        };

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }

        public override void UpdateLocalization() {
            for (var i = 0; i < BlockFlowerTypes.Length; i++) {
                BlockFlowerNames[i] = LangResources.Get(BlockFlowerTypes[i], "Blocks");
            }
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            for (var i = 0; i < BlockFlowerTypes.Length; i++) {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockFlowerTextures[i]);
            }
        }
    }
}
