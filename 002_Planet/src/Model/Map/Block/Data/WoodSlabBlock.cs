/*
 * Describes wooden slabs in four wood kinds, single or double, with the kind taken from the low
 * metadata bits. BlockStepTypes, BlockStepTextures and the per-kind arrays share one index order.
 * RegisterTexture fills both the full textures and the half-height side textures.
 * UpdateLocalization fills the names that BlockStepNames exposes, and SlabString.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WoodSlabBlock : SlabBlock
    {
        private readonly string[] _blockStepNames = new string[BlockStepTypes.Length];
        private readonly Rect[] _textures = new Rect[BlockStepTypes.Length];
        private readonly Rect[] _sideTextures = new Rect[BlockStepTypes.Length];

        public WoodSlabBlock(byte id, bool isDoubleSlab)
            : base(id, isDoubleSlab, BlockMaterial.Wood)
        {
            // Single slabs are marked transparent and double slabs opaque, and
            // IsTransparentTexture follows the same flag.
            IsTransparent = !isDoubleSlab;
            IsTransparentTexture = IsTransparent;
        }

        public static string[] BlockStepTypes = new[]
        {
            LangResources.Blocks.WoodOak,
            LangResources.Blocks.WoodSpruce,
            LangResources.Blocks.WoodBirch,
            LangResources.Blocks.WoodJungle
        };

        private static readonly string[] BlockStepTextures = new[]
        {
            "wood",
            "wood_spruce",
            "wood_birch",
            "wood_jungle"
        };

        public override Rect GetFace(CubeFace face,
CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
{
    // Only bits 0 to 2 are read, then clamped to the four kinds, so 5, 6 and 7 all fall to index 3
    // ("wood_jungle").
    var medataHi = MathU.Clamp(metaData & 7, 0, 3);
    // Top, bottom and every face of a double slab use the full texture; the sides of a single slab
    // use the half-height copy.
    if (face == CubeFace.Top || face == CubeFace.Bottom || IsDoubleSlab)
    {
        return _textures[medataHi];
    }
    else
    {
        return _sideTextures[medataHi];
    }
}

        public override int SubBlocksCount
        {
            get { return BlockStepTypes.Length; }
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < BlockStepTypes.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                _sideTextures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                // The side texture is the same rect scaled to half its height.
                _sideTextures[i] = _sideTextures[i].Scale(1f, 0.5f);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < BlockStepTypes.Length; i++)
            {
                // BlockStepNames holds null entries until this runs.
                _blockStepNames[i] = LangResources.Get(BlockStepTypes[i], "Blocks");
            }
            SlabString = LangResources.Get(LangResources.Blocks.Slab, "Blocks");
        }

        protected override string[] BlockStepNames
        {
            get { return _blockStepNames; }
        }
    }
}
