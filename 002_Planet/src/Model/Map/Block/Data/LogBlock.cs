/*
 * Log block whose metadata packs two fields: bits 0–1 choose the wood species, and bits 2–3 choose
 * the axis whose end faces show the ring texture. GetMetaData builds that byte from the placement
 * direction and the selected species, and GetFace decodes it for each face. Names come from
 * LogNames once UpdateLocalization has run.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class LogBlock : Block {

        public LogBlock(byte id)
            : base(id, BlockMaterial.Wood) {
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory) {
            BlockBuilder = blockBuilderFactory.CreateLogBlockBuilder();
            // Vertices are rebuilt from DefaultSize alongside the log-specific builder.
            Vertices = Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            // The axis bits decide where the rings go: 0 puts them on top and bottom, 4 on left
            // and right, 8 on front and back. With 12, the XOR clears both bits, so every face
            // shows the species side texture. For example, metaData 6 has axis 4 and species 2, so
            // left and right show tree_top and every other face shows tree_birch.
            if ((metaData & 12) != 12) {
                switch (face) {
                    case CubeFace.Top:
                    case CubeFace.Bottom:
                        if ((metaData & 12) == 0) {
                            return _topTexture;
                        }
                        break;
                    case CubeFace.Right:
                    case CubeFace.Left:
                        if ((metaData & 4) == 4) {
                            return _topTexture;
                        }
                        break;
                    case CubeFace.Front:
                    case CubeFace.Back:
                        if ((metaData & 8) == 8) {
                            return _topTexture;
                        }
                        break;
                }
            }
            else {
                metaData ^= 12;
            }
            var index = metaData & 3;
            return _sideTextures.Length > index ? _sideTextures[index] : _sideTextures[0];
        }

        public override int SubBlocksCount {
            get { return LogTypes.Length; }
        }

        public override string GetName(byte metaData = 0) {
            var index = metaData & 3;
            return LogTypes.Length > index ? LogNames[index] : LogNames[0];
        }

        public override bool IsPlacedRelativePlayer() {
            return false;
        }

        /// <summary>
        /// The axis value is 2 - ((direction &gt;&gt; 1) &amp; 3), shifted into bits 2–3: a masked
        /// value of 0 gives 8, 1 gives 4 and 2 gives 0. currentSubBlock is ORed into the low bits
        /// as the species.
        /// </summary>
        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos, byte currentSubBlock) {
            return new BlockMetaData {
                DataLo = (byte)((byte)(2 - ((((byte)direction >> 1) & 3))) << 2 | currentSubBlock)
            };
        }

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            _topTexture = atlasResources.GetBlockTextureRect("tree_top");
            _sideTextures[0] = atlasResources.GetBlockTextureRect("tree_side");
            _sideTextures[1] = atlasResources.GetBlockTextureRect("tree_spruce");
            _sideTextures[2] = atlasResources.GetBlockTextureRect("tree_birch");
            _sideTextures[3] = atlasResources.GetBlockTextureRect("tree_jungle");
        }

        private Rect _topTexture;
        private readonly Rect[] _sideTextures = new Rect[4];

        private static readonly string[] LogTypes = new string[] {
            LangResources.Blocks.WoodOak,
            LangResources.Blocks.WoodSpruce,
            LangResources.Blocks.WoodBirch,
            LangResources.Blocks.WoodJungle
        };

        private static readonly string[] LogNames = new string[LogTypes.Length];

        public override void UpdateLocalization() {
            for (var i = 0; i < LogTypes.Length; i++) {
                LogNames[i] = LangResources.Get(LogTypes[i], "Blocks");
            }
        }
    }
}
