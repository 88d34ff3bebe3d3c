/*
 * Keeps a 256-slot table of block definitions indexed by block id, filled once in the constructor.
 * Each block from the factory is stored at its own Id, then localized, given its texture in the
 * atlas and given a mesh builder. Blocks whose id is not in the protocol's valid list stay
 * registered but are kept out of the palette. Lookups by id treat 0 and ids past the table as
 * absent and return a shared stub for 255, while lookup by name scans every slot. Static tables
 * give light levels for glowing blocks and map some block ids to item ids.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Model.Options;
using Planet.Tools;

#region using

#endregion

namespace Planet.Model.Map.Block
{
    public class BlockSet : IBlockSet
    {
        /// <summary>
        /// Emitted light level, keyed by block id as a short, for the listed blocks only. An id
        /// with no entry throws KeyNotFoundException through the plain indexer, so a lookup for an
        /// arbitrary block needs TryGetValue or ContainsKey.
        /// </summary>
        public static readonly Dictionary<short, int> Luminous = new Dictionary<short, int>
                                                                     {
                                                                         {(short) BlockId.Torch, 14},
                                                                         {(short) BlockId.Portal, 13},
                                                                         {(short) BlockId.Jackolantern, 15},
                                                                         {(short) BlockId.GlobToXtown, 15},
                                                                         {(short) BlockId.StillLava, 15},
                                                                         {(short) BlockId.Lava, 15},
                                                                         {(short) BlockId.GlowStone, 15}
                                                                     };
        /// <summary>
        /// Placeholder block with id 255 and the Unused material, flagged to stay out of the
        /// palette. The id indexer returns it for 255 before reading the table, so it is never
        /// stored in _blocks.
        /// </summary>
        public static Block StubBlock = new Block(255, BlockMaterial.Unused).SetDontAddToPalette(true);
        /// <summary>
        /// Maps a block id to an item id for the five listed blocks. Keys here are bytes while
        /// Luminous keys are shorts, so each lookup needs the matching cast.
        /// </summary>
        public static readonly Dictionary<byte, short> BlockToItemMap = new Dictionary<byte, short>
                                                                            {
                                                                                {0x40, 324},
                                                                                {0x47, 330},
                                                                                {193, 427},
                                                                                {194, 428},
                                                                                {195, 429}
                                                                            };

        private readonly IBlockFactory _blockFactory;
        private readonly IBlockBuilderFactory _blockBuilderFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly ISetupProtocolSettings _setupProtocolSettings;

        /// <summary>
        /// One slot per possible byte id, and slots no factory block claims stay null. A block is
        /// stored at the index equal to its Id, so a later block with the same Id replaces the
        /// earlier one.
        /// </summary>
        private readonly Block[] _blocks = new Block[256];

        public BlockSet(IBlockFactory blockFactory, IBlockBuilderFactory blockBuilderFactory, IAtlasResources atlasResources, ISetupProtocolSettings setupProtocolSettings)
        {
            _blockFactory = blockFactory;
            _blockBuilderFactory = blockBuilderFactory;
            _atlasResources = atlasResources;
            _setupProtocolSettings = setupProtocolSettings;
            // Init runs last, because AddBlock reads the builder factory, the atlas and the
            // protocol settings assigned above.
            Init();
        }

        /// <summary>
        /// Registers the whole block catalogue in one pass. Call order matters only if two factory
        /// methods return the same Id, in which case the later call wins. Each Id must fall in
        /// 0..255 or the array store throws.
        /// </summary>
        private void Init()
        {
            AddBlock(_blockFactory.CreateStoneBlock());
            AddBlock(_blockFactory.CreateDirtWithGrassBlock());
            AddBlock(_blockFactory.CreateDirtBlock());
            AddBlock(_blockFactory.CreateCobbleBlock());
            AddBlock(_blockFactory.CreateWoodenPlanksBlock());
            AddBlock(_blockFactory.CreateBedrockBlock());
            AddBlock(_blockFactory.CreateWaterBlock());
            AddBlock(_blockFactory.CreateStillWaterBlock());
            AddBlock(_blockFactory.CreateLavaBlock());
            AddBlock(_blockFactory.CreateStillLavaBlock());
            AddBlock(_blockFactory.CreateSandBlock());
            AddBlock(_blockFactory.CreateGravelBlock());
            AddBlock(_blockFactory.CreateGoldOreBlock());
            AddBlock(_blockFactory.CreateIronOreBlock());
            AddBlock(_blockFactory.CreateCoalOreBlock());
            AddBlock(_blockFactory.CreateLogBlock());
            AddBlock(_blockFactory.CreateLeavesBlock());
            AddBlock(_blockFactory.CreateSpongeBlock());
            AddBlock(_blockFactory.CreateGlassBlock());
            AddBlock(_blockFactory.CreateLapisLazuliOreBlock());
            AddBlock(_blockFactory.CreateLapisLazuliBlock());
            AddBlock(_blockFactory.CreateDispenserBlock());
            AddBlock(_blockFactory.CreateSandStoneBlock());
            AddBlock(_blockFactory.CreateNoteBlock());
            AddBlock(_blockFactory.CreateGrassBlock());
            AddBlock(_blockFactory.CreateDeadBushBlock());
            AddBlock(_blockFactory.CreateWoolBlock());
            AddBlock(_blockFactory.CreateDandelionBlock());
            AddBlock(_blockFactory.CreatePoppyBlock());
            AddBlock(_blockFactory.CreateBrownMushroomBlock());
            AddBlock(_blockFactory.CreateRedMushroomBlock());
            AddBlock(_blockFactory.CreateGoldBlock());
            AddBlock(_blockFactory.CreateIronBlock());
            AddBlock(_blockFactory.CreateDoubleSlabBlock());
            AddBlock(_blockFactory.CreateSlabBlock());
            AddBlock(_blockFactory.CreateDoubleWoodSlabBlock());
            AddBlock(_blockFactory.CreateWoodSlabBlock());
            AddBlock(_blockFactory.CreateBrickBlock());
            AddBlock(_blockFactory.CreateTntBlock());
            AddBlock(_blockFactory.CreateBookshelfBlock());
            AddBlock(_blockFactory.CreateMossStoneBlock());
            AddBlock(_blockFactory.CreateObsidianBlock());
            AddBlock(_blockFactory.CreateTorchBlock());
            AddBlock(_blockFactory.CreateChestBlock());
            AddBlock(_blockFactory.CreateDiamondOreBlock());
            AddBlock(_blockFactory.CreateDiamondBlock());
            AddBlock(_blockFactory.CreateWorkbenchBlock());
            AddBlock(_blockFactory.CreateCropsBlock());
            AddBlock(_blockFactory.CreateFarmlandBlock());
            AddBlock(_blockFactory.CreateFurnaceBlock());
            AddBlock(_blockFactory.CreateActiveFurnaceBlock());
            AddBlock(_blockFactory.CreateWoodDoorBlock());
            AddBlock(_blockFactory.CreateLadderBlock());
            AddBlock(_blockFactory.CreateIronDoorBlock());
            AddBlock(_blockFactory.CreateRedstoneOreBlock());
            AddBlock(_blockFactory.CreateSnowPlateBlock());
            AddBlock(_blockFactory.CreateIceBlock());
            AddBlock(_blockFactory.CreateSnowBlock());
            AddBlock(_blockFactory.CreateCactusBlock());
            AddBlock(_blockFactory.CreateClayBlock());
            AddBlock(_blockFactory.CreateSugarCaneBlock());
            AddBlock(_blockFactory.CreateJukeBoxBlock());
            AddBlock(_blockFactory.CreatePumpkinBlock());
            AddBlock(_blockFactory.CreateNetherrackBlock());
            AddBlock(_blockFactory.CreateSoulSandBlock());
            AddBlock(_blockFactory.CreateGlowStoneBlock());
            AddBlock(_blockFactory.CreateJackOLanternBlock());
            AddBlock(_blockFactory.CreateSilverFishBlock());
            AddBlock(_blockFactory.CreateStoneBrickBlock());
            AddBlock(_blockFactory.CreateMelonBlock());
            AddBlock(_blockFactory.CreatePumpkinStemBlock());
            AddBlock(_blockFactory.CreateMeloneStemBlock());
            AddBlock(_blockFactory.CreateVinesBlock());
            AddBlock(_blockFactory.CreateMyceliumBlock());
            AddBlock(_blockFactory.CreateNetherBrickBlock());
            AddBlock(_blockFactory.CreateEmeraldOreBlock());
            AddBlock(_blockFactory.CreatePortalBlock());
            AddBlock(_blockFactory.CreateTrapDoorBlock());
            AddBlock(_blockFactory.CreateIronTrapDoorBlock());
            AddBlock(_blockFactory.CreateFenceBlock());
            AddBlock(_blockFactory.CreateSpruceFenceBlock());
            AddBlock(_blockFactory.CreateBirchFenceBlock());
            AddBlock(_blockFactory.CreateJungleFenceBlock());
            AddBlock(_blockFactory.CreateFenceGateBlock());
            AddBlock(_blockFactory.CreateSpruceFenceGateBlock());
            AddBlock(_blockFactory.CreateBirchFenceGateBlock());
            AddBlock(_blockFactory.CreateJungleFenceGateBlock());
            AddBlock(_blockFactory.CreateWoodStairsBlock());
            AddBlock(_blockFactory.CreateStoneStairsBlock());
            AddBlock(_blockFactory.CreateBrickStairsBlock());
            AddBlock(_blockFactory.CreateNetherBrickStairsBlock());
            AddBlock(_blockFactory.CreateStoneBrickStairsBlock());
            AddBlock(_blockFactory.CreateSandstoneStairsBlock());
            AddBlock(_blockFactory.CreateSpruceWoodStairsBlock());
            AddBlock(_blockFactory.CreateBirchWoodStairsBlock());
            AddBlock(_blockFactory.CreateJungleWoodStairsBlock());
            AddBlock(_blockFactory.CreateSpruceDoorBlock());
            AddBlock(_blockFactory.CreateBirchDoorBlock());
            AddBlock(_blockFactory.CreateJungleDoorBlock());
            AddBlock(_blockFactory.CreateGlassPaneBlock());
            AddBlock(_blockFactory.CreateIronBarsBlock());
        }

        /// <summary>
        /// Stores the block first and then runs the set-up steps on the stored slot. Texture
        /// registration happens before InitBuilder, and palette exclusion is applied last, after
        /// the block is fully set up.
        /// </summary>
        private void AddBlock(Block block)
        {
            _blocks[block.Id] = block;
            _blocks[block.Id].UpdateLocalization();
            _blocks[block.Id].RegisterTexture(_atlasResources);
            _blocks[block.Id].InitBuilder(_blockBuilderFactory);
            // A block missing from the protocol's valid types is still reachable through both
            // indexers. Only its palette flag differs.
            if (!_setupProtocolSettings.ValidBlockTypes.Contains(block.Id))
            {
                _blocks[block.Id].SetDontAddToPalette(true);
            }
        }

        /// <summary>
        /// Returns the registered block for an id, or null. Id 0 counts as no block. For example,
        /// this[0] and this[300] both give null and this[255] gives StubBlock. Only 0 and the upper
        /// bound are checked, so callers must pass a non-negative id.
        /// </summary>
        public Block this[int id]
        {
            get
            {
                if (id == 0 || id >= _blocks.Length)
                {
                    return null;
                }
                // This check runs before the table read, so any block a factory might place at 255
                // is hidden behind the stub.
                if (id == 255)
                {
                    return StubBlock;
                }
                return _blocks[id];
            }
        }

        /// <summary>
        /// Finds a block by comparing name index 0 of each registered block with the given string.
        /// The scan covers all 256 slots in id order and the first match wins. If nothing matches,
        /// it logs a warning and returns null.
        /// </summary>
        public Block this[string name]
        {
            get
            {
                for (int i = 0; i < _blocks.Length; i++)
                {
                    Block block = _blocks[i];
                    if (block != null && block.GetName(0) == name)
                    {
                        return block;
                    }
                }
                Logger.LogWarning("Unknown block name: ", name);
                return null;
            }
        }

        /// <summary>
        /// Returns the table capacity of 256, not the number of registered blocks, so it suits
        /// loops over ids that must still skip null slots.
        /// </summary>
        public int BlocksCount
        {
            get
            {
                return _blocks.Length;
            }
        }

        public IAtlasResources AtlasResources
        {
            get
            {
                return _atlasResources;
            }
        }

        /// <summary>
        /// Reports whether a real block is registered at an id. 0, -1 and the stub id 255 answer
        /// false before any array access, so IsPresent(255) is false even though this[255] returns
        /// StubBlock. Other negative ids and ids of 256 or more index past the array.
        /// </summary>
        public bool IsPresent(int id)
        {
             return id != 0 && id != -1 && id != 255 && _blocks[id] != null;
        }
    }
}
