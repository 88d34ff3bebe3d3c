/*
 * Stone-type slab whose metadata selects one of seven materials, each with its own atlas texture
 * and localized name. A single slab gets half-height side rects and a transparent texture flag,
 * while a double slab uses full rects on every face. The top face of variant 0 uses a separate
 * "stoneslab_top" rect. Names go into a per-instance array exposed through BlockStepNames, and
 * UpdateLocalization also sets SlabString.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StoneSlabBlock : SlabBlock
    {
        private Rect _textureTop;
        /// <summary>
        /// These arrays take their length from BlockStepTypes at construction. BlockStepTextures
        /// must have at least as many entries, because RegisterTexture reads both arrays with the
        /// same index.
        /// </summary>
        private readonly string[] _blockStepNames = new string[BlockStepTypes.Length];
        private readonly Rect[] _textures = new Rect[BlockStepTypes.Length];
        private readonly Rect[] _sideTextures = new Rect[BlockStepTypes.Length];

        public StoneSlabBlock(byte id, bool isDoubleSlab) : base(id, isDoubleSlab, BlockMaterial.Rock)
        {
            // Only the half-height single slab is marked as having a transparent texture.
            IsTransparentTexture = !isDoubleSlab;
        }

        /// <summary>
        /// Public, static and not read-only. Assigning a new array after instances exist leaves
        /// their per-instance arrays at the old length.
        /// </summary>
        public static string[] BlockStepTypes = {
                                                          LangResources.Blocks.StoneBlock,
                                                          LangResources.Blocks.SandStone,
                                                          LangResources.Blocks.WoodOakPlanks,
                                                          LangResources.Blocks.CobbleStone,
                                                          LangResources.Blocks.BrickBlock,
                                                          LangResources.Blocks.StoneBrick,
                                                          LangResources.Blocks.NetherBrick
                                                      };

        private static readonly string[] BlockStepTextures =
        {
            "stoneslab_side", // 0 - Stone
            "sand", // 1 - Sand
            "wood", // 2 - Wood
            "cobble", // 3 - Cobblestone
            "brick", // 4 - Brick
            "stone_brick", // 5 - Stone Brick
            "nether_brick"
        };

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
                                     byte metaData = 0)
        {
            // Masking with 7 keeps 0 to 7, and the clamp folds 7 into 6. Example: 0x0F masks to 7
            // and clamps to 6, while 0x0A gives 2.
            var meta = MathU.Clamp(metaData & 7, 0, 6);

            if (meta == 0 && face == CubeFace.Top)
            {
                return _textureTop;
            }

            // A double slab uses the full rect on all faces. A single slab uses the half-height
            // rect on side faces and the full rect on top and bottom.
            return IsDoubleSlab
                       ? _textures[meta]
                       : face != CubeFace.Top && face != CubeFace.Bottom ? _sideTextures[meta] : _textures[meta];
        }

        public override int SubBlocksCount
        {
            get { return 7; }
        }

        protected override string[] BlockStepNames
        {
            get
            {
                return _blockStepNames;
            }
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (int i = 0; i < BlockStepTypes.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                _sideTextures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                // Side rects are the same texture scaled by (1, 0.5) to fit the half-height sides.
                _sideTextures[i] = _sideTextures[i].Scale(1, 0.5f);
            }
            // Only variant 0 uses this rect, and only on its top face.
            _textureTop = atlasResources.GetBlockTextureRect("stoneslab_top");
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < BlockStepTypes.Length; i++)
            {
                _blockStepNames[i] = LangResources.Get(BlockStepTypes[i], "Blocks");
            }
            // SlabString is set here along with the variant names.
            SlabString = LangResources.Get(LangResources.Blocks.Slab, "Blocks");
        }

    }
}
