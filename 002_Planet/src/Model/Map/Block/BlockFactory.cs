/*
 * Defines the numeric ids for blocks and items and builds configured block objects from the block
 * ids. Block ids are byte constants, so they stay within 0 to 255, while item ids start at 256 and
 * are declared as short because they do not fit in a byte. Each Create method constructs a new
 * block object from one of these ids, then chains setters for hardness, resistance, a
 * LangResources key, an optional texture name and an ItemCategory, and returns the result as the
 * type the method declares. The factory keeps no state, so its methods can be called in any order,
 * and two calls to the same method give two separate instances.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block
{
    /// <summary>
    /// Every id is a public const, so other code can read values such as BlockFactory.StoneId
    /// without an instance. Const values are copied into the code that uses them when it is
    /// compiled, so changing a value here only takes effect in dependent assemblies after they are
    /// rebuilt.
    /// </summary>
    public class BlockFactory : IBlockFactory
    {
        /// <summary>
        /// 255 is the largest value a byte can hold, so this id sits above every other block
        /// constant; the next highest block id here is JungleDoorId at 195.
        /// </summary>
        public const byte StubBlockId = 255;

        /// <summary>
        /// Air takes the bottom of the byte range, so a zero-initialised byte reads as this id.
        /// </summary>
        public const byte AirId = 0;

        /// <summary>
        /// BareHands has the same value, 0, as AirId, so comparing a held id with 0 cannot tell an
        /// empty hand from air.
        /// </summary>
        public const byte BareHands = 0;

        /// <summary>
        /// Every value from 1 to 145 is assigned to exactly one block constant. Values between 146
        /// and 254 are used only sparsely: 167, 183 to 185, 188 to 190 and 193 to 195.
        /// </summary>
        public const byte StoneId = 1;

        public const byte DirtWithGrassId = 2;

        public const byte DirtId = 3;

        public const byte CobbleId = 4;

        public const byte WoodenPlanksId = 5;

        public const byte SaplingId = 6;

        public const byte BedrockId = 7;

        /// <summary>
        /// Water and lava come as pairs of adjacent ids, 8 and 9 for water and 10 and 11 for lava.
        /// Each id of a pair is built by its own Create method, with a different class and palette
        /// flag.
        /// </summary>
        public const byte WaterId = 8;

        public const byte StillWaterId = 9;

        public const byte LavaId = 10;

        public const byte StillLavaId = 11;

        public const byte SandId = 12;

        public const byte GravelId = 13;

        public const byte GoldOreId = 14;

        public const byte IronOreId = 15;

        /// <summary>
        /// This id is listed among the low ids but holds 167; where a constant appears in the
        /// source has no effect on its value. The compiler accepts two constants with the same
        /// value, so any new id has to be checked by hand against the existing ones.
        /// </summary>
        public const byte IronTrapDoorId = 167;

        public const byte CoalOreId = 16;

        public const byte WoodId = 17;

        public const byte LeavesId = 18;

        public const byte SpongeId = 19;

        public const byte GlassId = 20;

        public const byte LapisLazuliOreId = 21;

        public const byte LapisLazuliBlockId = 22;

        public const byte DispenserId = 23;

        public const byte SandStoneId = 24;

        public const byte NoteBlockId = 25;

        public const byte BedBlockId = 26;

        public const byte PoweredRailId = 27;

        public const byte DetectorRailId = 28;

        public const byte StickyPistonId = 29;

        public const byte WebId = 30;

        public const byte GrassId = 31;

        public const byte DeadBushId = 32;

        public const byte PistonId = 33;

        public const byte PistonExtensionId = 34;

        public const byte WoolId = 35;

        public const byte PistonMovingId = 36;

        public const byte DandelionId = 37;

        public const byte PoppyId = 38;

        public const byte BrownMushroomId = 39;

        public const byte RedMushroomId = 40;

        public const byte GoldBlockId = 41;

        public const byte IronBlockId = 42;

        /// <summary>
        /// The slab pair is built by one class. A true constructor flag is paired with 43 and false
        /// with 44, so the flag and the id must change together.
        /// </summary>
        public const byte DoubleSlabId = 43;

        public const byte SlabId = 44;

        public const byte BrickBlockId = 45;

        public const byte TntId = 46;

        public const byte BookshelfId = 47;

        public const byte MossStoneId = 48;

        public const byte ObsidianId = 49;

        public const byte TorchId = 50;

        public const byte FireId = 51;

        public const byte MobSpawnerBlockId = 52;

        public const byte WoodStairsId = 53;

        public const byte ChestId = 54;

        public const byte RedstoneDustId = 55;

        public const byte DiamondOreId = 56;

        public const byte DiamondBlockId = 57;

        public const byte WorkBenchId = 58;

        public const byte CropsBlockId = 59;

        public const byte FarmlandId = 60;

        public const byte FurnaceId = 61;

        /// <summary>
        /// Furnace and active furnace share FurnaceBlock and differ only in id, constructor flag,
        /// key and palette flag; see CreateFurnaceBlock and CreateActiveFurnaceBlock.
        /// </summary>
        public const byte FurnaceActiveId = 62;

        public const byte SignId = 63;

        /// <summary>
        /// This block id, 64, is separate from WoodDoorItemId, 324, which is the id of the door as
        /// an item.
        /// </summary>
        public const byte WoodDoorId = 64;

        public const byte LadderId = 65;

        public const byte RailsId = 66;

        public const byte StoneStairsId = 67;

        public const byte WallSignId = 68;

        public const byte LeverId = 69;

        public const byte StonePressurePlateId = 70;

        public const byte IronDoorId = 71;

        public const byte WoodPressurePlateId = 72;

        /// <summary>
        /// CreateRedstoneOreBlock pairs 73 with a false flag; the glowing id 74 below is declared,
        /// but no method in this class builds a block with it.
        /// </summary>
        public const byte RedstoneOreId = 73;

        public const byte GlowingRestoneOreId = 74;

        public const byte RedTorchOffId = 75;

        public const byte RedTorchOnId = 76;

        public const byte ButtonId = 77;

        public const byte SnowId = 78;

        public const byte IceId = 79;

        public const byte SnowBlockId = 80;

        public const byte CactusId = 81;

        public const byte ClayBlockId = 82;

        public const byte SugarCaneBlockId = 83;

        public const byte JukeboxId = 84;

        public const byte FenceId = 85;

        /// <summary>
        /// PumpkinId is also the second argument of the pumpkin stem block, so changing it changes
        /// what CreatePumpkinStemBlock links to.
        /// </summary>
        public const byte PumpkinId = 86;

        public const byte NetherrackId = 87;

        public const byte SoulSandId = 88;

        public const byte GlowStoneId = 89;

        public const byte NetherPortalId = 90;

        public const byte JackOLanternId = 91;

        public const byte CakeId = 92;

        public const byte RedStoneRepeaterOffId = 93;

        public const byte RedStoneRepeaterOnId = 94;

        public const byte StainedGlassId = 95;

        public const byte TrapDoorId = 96;

        public const byte SilverFishBlockId = 97;

        public const byte StoneBrickId = 98;

        public const byte GiantBrownMushroomsId = 99;

        public const byte GiantRedMushroomsId = 100;

        public const byte IronBarsId = 101;

        public const byte GlassPaneId = 102;

        /// <summary>
        /// MelonBlockId is also passed to the melon stem constructor, in the same way PumpkinId is
        /// passed to the pumpkin stem.
        /// </summary>
        public const byte MelonBlockId = 103;

        public const byte PumpkinStemId = 104;

        public const byte MelonStemId = 105;

        public const byte VinesId = 106;

        public const byte FenceGateId = 107;

        public const byte BrickStairsId = 108;

        public const byte StoneBrickStairsId = 109;

        public const byte MyceliumId = 110;

        public const byte LyliPadId = 111;

        public const byte NetherBrickId = 112;

        public const byte NetherBrickFenceId = 113;

        public const byte NetherBrickStairsId = 114;

        public const byte NetherWart = 115;

        public const byte EnchantmentTableId = 116;

        public const byte BrewingStandId = 117;

        public const byte CauldronId = 118;

        public const byte EndPortalId = 119;

        public const byte EndPortalBoundsId = 120;

        public const byte EndStoneId = 121;

        public const byte DragonEggId = 122;

        public const byte RedstoneLampOffId = 123;

        public const byte RedstoneLampOnId = 124;

        public const byte DoubleWoodSlabId = 125;

        public const byte WoodSlabId = 126;

        public const byte CocoaId = 127;

        public const byte SandstoneStairsId = 128;

        public const byte EmeraldOreId = 129;

        public const byte EnderChestId = 130;

        public const byte TripwireHookId = 131;

        public const byte TripwireId = 132;

        public const byte EmeraldBlockId = 133;

        public const byte SpruceWoodStairsId = 134;

        public const byte BirchWoodStairsId = 135;

        public const byte JungleWoodStairsId = 136;

        public const byte CommandBlockId = 137;

        public const byte Beacon = 138;

        public const byte CobbleStoneWallId = 139;

        public const byte FlowerPotId = 140;

        /// <summary>
        /// This block id, 141, differs from the item CarrotId, 356; CreateCarrotBlock uses this
        /// one.
        /// </summary>
        public const byte CarrotBlockId = 141;

        public const byte PotatoBlockId = 142;

        public const byte WoodButtonId = 143;

        public const byte HeadId = 144;

        public const byte AnvilId = 145;

        public const byte SpruceFenceGateId = 183;

        public const byte BirchFenceGateId = 184;

        public const byte JungleFenceGateId = 185;

        public const byte SpruceFenceId = 188;

        public const byte BirchFenceId = 189;

        public const byte JungleFenceId = 190;

        public const byte SpruceDoorId = 193;

        public const byte BirchDoorId = 194;

        public const byte JungleDoorId = 195;

        /// <summary>
        /// Item ids start at 256, one past the byte range, which is why these constants are short.
        /// A short reaches 32767, so TeleportScroll's 6000 also fits.
        /// </summary>
        public const short IronShovelId = 256;

        public const short IronPickId = 257;

        public const short IronAxeId = 258;

        public const short FlintAndSteelId = 259;

        public const short AppleId = 260;

        public const short BowId = 261;

        public const short ArrowId = 262;

        public const short CoalId = 263;

        public const short DiamondIngotId = 264;

        public const short IronIngotId = 265;

        public const short GoldIngotId = 266;

        public const short IronSwordId = 267;

        /// <summary>
        /// Wood, stone, diamond and gold tools each take four consecutive ids in the order sword,
        /// shovel, pick, axe: wood 268 to 271, stone 272 to 275, diamond 276 to 279 and gold 283 to
        /// 286. Iron differs, with its shovel, pick and axe at 256 to 258 and its sword at 267.
        /// </summary>
        public const short WoodSwordId = 268;

        public const short WoodShovelId = 269;

        public const short WoodPickId = 270;

        public const short WoodAxeId = 271;

        public const short StoneSwordId = 272;

        public const short StoneShovelId = 273;

        public const short StonePickId = 274;

        public const short StoneAxeId = 275;

        public const short DiamondSwordId = 276;

        public const short DiamondShovelId = 277;

        public const short DiamondPickId = 278;

        public const short DiamondAxeId = 279;

        public const short StickId = 280;

        public const short BowlId = 281;

        public const short MushroomStewId = 282;

        public const short GoldSwordId = 283;

        public const short GoldShovelId = 284;

        public const short GoldPickId = 285;

        public const short GoldAxeId = 286;

        public const short StringId = 287;

        public const short FeatherId = 288;

        public const short Gunpowder = 289;

        /// <summary>
        /// Hoes take five consecutive ids in the order wood, stone, iron, diamond, gold, so
        /// GoldHoeId is 290 + 4 = 294.
        /// </summary>
        public const short WoodHoeId = 290;

        public const short StoneHoeId = 291;

        public const short IronHoeId = 292;

        public const short DiamondHoeId = 293;

        public const short GoldHoeId = 294;

        public const short SeedsId = 295;

        public const short WheatId = 296;

        public const short BreadId = 297;

        /// <summary>
        /// Armor uses four ids per material in the order helmet, chest plate, leggins, boots, with
        /// materials starting at leather 298, chain 302, iron 306, diamond 310 and gold 314. For
        /// example, DiamondBoots is 310 + 3 = 313.
        /// </summary>
        public const short LeatherHelmet = 298;

        public const short LeatherChestPlate = 299;

        public const short LeatherLeggins = 300;

        public const short LeatherBoots = 301;

        public const short ChainHelmet = 302;

        public const short ChainChestPlate = 303;

        public const short ChainLeggins = 304;

        public const short ChainBoots = 305;

        public const short IronHelmet = 306;

        public const short IronChestPlate = 307;

        public const short IronLeggins = 308;

        public const short IronBoots = 309;

        public const short DiamondHelmet = 310;

        public const short DiamondChestPlate = 311;

        public const short DiamondLeggins = 312;

        public const short DiamondBoots = 313;

        public const short GoldHelmet = 314;

        public const short GoldChestPlate = 315;

        public const short GoldLeggins = 316;

        public const short GoldBoots = 317;

        public const short FlintId = 318;

        public const short RawPorkchopId = 319;

        public const short CookedPorkchopId = 320;

        public const short PaintingId = 321;

        public const short GoldAppleId = 322;

        public const short SignItemId = 323;

        /// <summary>
        /// The door item id is distinct from the door block id, 64. The door blocks built below are
        /// flagged SetDontAddToPalette(true).
        /// </summary>
        public const short WoodDoorItemId = 324;

        /// <summary>
        /// Buckets occupy 325 to 327 as empty, water and lava; the milk bucket is apart at 335.
        /// </summary>
        public const short BucketEmptyId = 325;

        public const short BucketWaterId = 326;

        public const short BucketLavaId = 327;

        public const short MinecartId = 328;

        public const short SaddleId = 329;

        public const short IronDoorItemId = 330;

        public const short ReddustItemId = 331;

        public const short SnowBallId = 332;

        public const short BoatId = 333;

        public const short LeatherId = 334;

        public const short BucketMilkId = 335;

        public const short BrickId = 336;

        public const short ClayId = 337;

        public const short SugarCaneId = 338;

        public const short PaperId = 339;

        public const short BookId = 340;

        public const short EggId = 344;

        public const short LapisLazuliId = 351;

        public const short ShearsId = 359;

        public const short MelonId = 360;

        public const short PumpkinSeedsId = 361;

        public const short MelonSeedsId = 362;

        public const short RawBeefId = 363;

        public const short SteakId = 364;

        public const short RawChickenId = 365;

        public const short CookedChickenId = 366;

        public const short RottenFleshId = 367;

        public const short SpiderEyeId = 375;

        /// <summary>
        /// CarrotId is listed after SpiderEyeId but holds 356, below 375; the item constants are
        /// not in numeric order here.
        /// </summary>
        public const short CarrotId = 356;

        public const short PotatoId = 391;

        public const short CookedPotatoId = 393;

        public const short PoisonousPotatoId = 394;

        /// <summary>
        /// 6000 lies far above the other item ids, which end at 429, and still fits in a short.
        /// </summary>
        public const short TeleportScroll = 6000;

        /// <summary>
        /// The three door item ids 427 to 429 follow the same spruce, birch, jungle order as the
        /// door block ids 193 to 195.
        /// </summary>
        public const short SpruceDoorItemId = 427;

        public const short BirchDoorItemId = 428;

        public const short JungleDoorItemId = 429;

        /// <summary>
        /// There are no fields to set up, so constructing the factory has no effect beyond creating
        /// the object.
        /// </summary>
        public BlockFactory() {
        }

        /// <summary>
        /// Stone gets hardness 1.5 and resistance 10. ItemCategory.Stone is also given to moss
        /// stone.
        /// </summary>
        public StoneBlock CreateStoneBlock() {
            // The cast back to StoneBlock assumes the setter chain returns the same object that
            // was constructed. If a setter returned some other Block, the cast would throw
            // InvalidCastException at run time instead of failing to compile.
            return (StoneBlock) new StoneBlock(StoneId)
                        .SetHardness(1.5f)
                        .SetResistance(10)
                        .SetKeyName(LangResources.Blocks.StoneBlock)
                        .SetTextureName("stone")
                        .SetItemCategory(ItemCategory.Stone);
        }

        /// <summary>
        /// No texture name or resistance is set here, so both keep whatever DirtWithGrassBlock
        /// itself provides. The Dirt category is shared with CreateDirtBlock.
        /// </summary>
        public DirtWithGrassBlock CreateDirtWithGrassBlock() {
            return (DirtWithGrassBlock) new DirtWithGrassBlock(DirtWithGrassId)
                        .SetHardness(0.6f)
                        .SetKeyName(LangResources.Blocks.DirtWithGrassBlock)
                        .SetItemCategory(ItemCategory.Dirt);
        }

        /// <summary>
        /// Dirt uses hardness 0.5, slightly below the 0.6 of dirt with grass, and the same Dirt
        /// category.
        /// </summary>
        public DirtBlock CreateDirtBlock() {
            return (DirtBlock) new DirtBlock(DirtId)
                .SetHardness(0.5f)
                .SetKeyName(LangResources.Blocks.Dirt)
                .SetTextureName("dirt")
                .SetItemCategory(ItemCategory.Dirt);
        }

        /// <summary>
        /// Cobble is a plain Block with BlockMaterial.Rock and no subclass, so the chain result
        /// already has the declared return type and needs no cast. Its texture name "cobble" is
        /// reused by the stone stairs.
        /// </summary>
        public Block CreateCobbleBlock() {
            return new Block(CobbleId, BlockMaterial.Rock)
                .SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.CobbleStone)
                .SetTextureName("cobble")
                .SetItemCategory(ItemCategory.Cobble);
        }

        /// <summary>
        /// Planks get hardness 2 and resistance 5 but no texture name. Integer literals such as 2
        /// are accepted the same way as 2f.
        /// </summary>
        public WoodenPlanksBlock CreateWoodenPlanksBlock() {
            return (WoodenPlanksBlock) new WoodenPlanksBlock(WoodenPlanksId)
            .SetHardness(2)
            .SetResistance(5)
            .SetKeyName(LangResources.Blocks.WoodOakPlanks)
              .SetItemCategory(ItemCategory.WoodenPlanks);
        }

        /// <summary>
        /// Bedrock calls SetBlockUnbreakable instead of SetHardness, and its resistance of 6000000
        /// is by far the largest in the class; obsidian is next at 2000. It is also kept off the
        /// palette.
        /// </summary>
        public Block CreateBedrockBlock() {
            return new Block(BedrockId, BlockMaterial.Rock)
                .SetBlockUnbreakable()
                .SetResistance(6000000f)
                .SetKeyName(LangResources.Blocks.BedRock)
                .SetDontAddToPalette(true)
                .SetTextureName("bedrock")
                .SetItemCategory(ItemCategory.Bedrock);
        }

        /// <summary>
        /// The flowing variant uses FlowingBlock and stays in the palette. Its still counterpart
        /// shares the "water" texture and the Water material.
        /// </summary>
        public FlowingBlock CreateWaterBlock() {
            return (FlowingBlock) new FlowingBlock(WaterId, BlockMaterial.Water)
                .SetHardness(100)
                .SetKeyName(LangResources.Blocks.Water)
                .SetTextureName("water")
                .SetItemCategory(ItemCategory.Water);
        }

        /// <summary>
        /// Still water uses StationaryBlock with id 9 and is flagged SetDontAddToPalette(true), so
        /// of the two water variants only the flowing one, id 8, is left unflagged.
        /// </summary>
        public StationaryBlock CreateStillWaterBlock() {
            return (StationaryBlock) new StationaryBlock(StillWaterId, BlockMaterial.Water)
                .SetHardness(100)
                .SetKeyName(LangResources.Blocks.StillWater)
                .SetDontAddToPalette(true)
                .SetTextureName("water")
                .SetItemCategory(ItemCategory.Water);
        }

        /// <summary>
        /// Flowing lava uses FlowingBlock with the Lava material and the texture "lava", which
        /// CreateStillLavaBlock also uses.
        /// </summary>
        public FlowingBlock CreateLavaBlock() {
            return (FlowingBlock) new FlowingBlock(LavaId, BlockMaterial.Lava)
                .SetHardness(0)
                .SetKeyName(LangResources.Blocks.Lava)
                .SetTextureName("lava")
                .SetItemCategory(ItemCategory.Lava);
        }

        /// <summary>
        /// This is the stationary lava variant with id 11, kept off the palette like still water.
        /// </summary>
        public StationaryBlock CreateStillLavaBlock() {
            return (StationaryBlock) new StationaryBlock(StillLavaId, BlockMaterial.Lava)
                .SetHardness(100)
                .SetKeyName(LangResources.Blocks.StillLava)
                .SetDontAddToPalette(true)
                .SetTextureName("lava")
                .SetItemCategory(ItemCategory.Lava);
        }

        /// <summary>
        /// Sand has hardness 0.5 and shares ItemCategory.Sand with the sandstone block.
        /// </summary>
        public SandBlock CreateSandBlock() {
            return (SandBlock) new SandBlock(SandId)
                .SetHardness(0.5f)
                .SetKeyName(LangResources.Blocks.Sand)
                .SetTextureName("sand")
                .SetItemCategory(ItemCategory.Sand);
        }

        /// <summary>
        /// Gravel has hardness 0.6 and a category of its own.
        /// </summary>
        public GravelBlock CreateGravelBlock() {
            return (GravelBlock) new GravelBlock(GravelId)
                .SetHardness(0.6f)
                .SetKeyName(LangResources.Blocks.Gravel)
                .SetTextureName("gravel")
                .SetItemCategory(ItemCategory.Gravel);
        }

        /// <summary>
        /// SetHardness(3f) gives the same value as the plain 3 used by the other ores. Gold, iron,
        /// coal, lapis, diamond and redstone ore all get hardness 3, resistance 5 and
        /// ItemCategory.Ore.
        /// </summary>
        public OreBlock CreateGoldOreBlock() {
            return (OreBlock) new OreBlock(GoldOreId)
                .SetHardness(3f)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.Gold)
                .SetTextureName("gold_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// Iron ore differs from gold ore only in id, key and texture.
        /// </summary>
        public OreBlock CreateIronOreBlock() {
            return (OreBlock) new OreBlock(IronOreId)
                .SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.Iron)
                .SetTextureName("iron_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// Coal ore uses the same hardness 3, resistance 5 and Ore category as the other ores.
        /// </summary>
        public OreBlock CreateCoalOreBlock() {
            return (OreBlock) new OreBlock(CoalOreId)
                .SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.Coal)
                .SetTextureName("coal_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// The log is built from WoodId, 17, with key WoodOak, hardness 2 and no texture name or
        /// resistance.
        /// </summary>
        public LogBlock CreateLogBlock() {
            return (LogBlock) new LogBlock(WoodId)
                .SetHardness(2)
                .SetKeyName(LangResources.Blocks.WoodOak)
                .SetItemCategory(ItemCategory.Wood);
        }

        /// <summary>
        /// Leaves are among the softest blocks here, with hardness 0.2, and get no texture name.
        /// </summary>
        public LeavesBlock CreateLeavesBlock() {
            return (LeavesBlock) new LeavesBlock(LeavesId).SetHardness(0.2f)
                .SetKeyName(LangResources.Blocks.OakLeaves)
                .SetItemCategory(ItemCategory.Leaves);
        }

        /// <summary>
        /// Sponge has hardness 0.6 and its own category.
        /// </summary>
        public SpongeBlock CreateSpongeBlock() {
            return (SpongeBlock) new SpongeBlock(SpongeId).SetHardness(0.6f)
                .SetKeyName(LangResources.Blocks.Sponge)
                .SetTextureName("sponge")
                .SetItemCategory(ItemCategory.Sponge);
        }

        /// <summary>
        /// GlassBlock is handed BlockMaterial.Glass explicitly; glowstone and the glass pane
        /// receive the same material.
        /// </summary>
        public GlassBlock CreateGlassBlock() {
            return (GlassBlock) new GlassBlock(GlassId, BlockMaterial.Glass).SetHardness(0.3f)
                .SetKeyName(LangResources.Blocks.Glass)
                .SetTextureName("glass")
                .SetItemCategory(ItemCategory.Glass);
        }

        /// <summary>
        /// The lapis ore uses the same ore settings as the others; its texture string is passed
        /// unchanged to SetTextureName.
        /// </summary>
        public OreBlock CreateLapisLazuliOreBlock() {
            return (OreBlock) new OreBlock(LapisLazuliOreId).SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.LapisOre)
                .SetTextureName("lapiz_lazuli_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// The lapis block is a plain Block with the Rock material, so no cast is needed. It gets
        /// hardness 3 and resistance 5.
        /// </summary>
        public Block CreateLapisLazuliBlock() {
            return new Block(LapisLazuliBlockId, BlockMaterial.Rock)
                .SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.LapisBlock)
                .SetTextureName("lapiz_lazuli_block")
                .SetItemCategory(ItemCategory.LapisLazuliBlock);
        }

        /// <summary>
        /// The dispenser gets hardness 3.5, the same as both furnaces, and no texture name.
        /// </summary>
        public ContainerBlockDispenser CreateDispenserBlock() {
            return (ContainerBlockDispenser) new ContainerBlockDispenser(DispenserId).SetHardness(3.5f)
                .SetKeyName(LangResources.Blocks.Dispenser)
                .SetItemCategory(ItemCategory.Dispenser);
        }

        /// <summary>
        /// Sandstone sets no texture or resistance and reuses ItemCategory.Sand.
        /// </summary>
        public SandStoneBlock CreateSandStoneBlock() {
            return (SandStoneBlock) new SandStoneBlock(SandStoneId).SetHardness(0.8f)
                .SetKeyName(LangResources.Blocks.SandStone)
                .SetItemCategory(ItemCategory.Sand);
        }

        /// <summary>
        /// The note block's texture name "music_block" differs from its key name, so a search by
        /// one name will not find the other.
        /// </summary>
        public NoteBlock CreateNoteBlock() {
            return (NoteBlock)
                   new NoteBlock(NoteBlockId)
                       .SetHardness(0.8f)
                       .SetKeyName(LangResources.Blocks.NoteBlock)
                       .SetTextureName("music_block")
                       .SetItemCategory(ItemCategory.NoteBlock);
        }

        /// <summary>
        /// This builds the plant with GrassId 31, not the ground block DirtWithGrassId 2. Its
        /// material is Grass and its category is Plant.
        /// </summary>
        public GrassBlock CreateGrassBlock() {
            return (GrassBlock) new GrassBlock(GrassId, BlockMaterial.Grass).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.Grass)
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// A DeadBushBlock is constructed but returned as FlowerBlock, so callers see only
        /// FlowerBlock members unless they cast again. It is also kept off the palette.
        /// </summary>
        public FlowerBlock CreateDeadBushBlock() {
            return (FlowerBlock) new DeadBushBlock(DeadBushId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.DeadBush)
                .SetDontAddToPalette(true)
                .SetTextureName("deadbush")
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// Wool gets hardness 0.8, equal to the note block and sandstone, and no texture name.
        /// </summary>
        public WoolBlock CreateWoolBlock() {
            return (WoolBlock) new WoolBlock(WoolId)
                .SetHardness(0.8f)
                .SetKeyName(LangResources.Blocks.Wool)
                .SetItemCategory(ItemCategory.Wool);
        }

        /// <summary>
        /// The dandelion is a plain FlowerBlock with hardness 0.1 and the Plant category.
        /// </summary>
        public FlowerBlock CreateDandelionBlock() {
            return (FlowerBlock) new FlowerBlock(DandelionId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.Dandelion)
                .SetTextureName("flower")
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// A PoppyBlock is returned as FlowerBlock, and its key is LangResources.Blocks.Rose.
        /// </summary>
        public FlowerBlock CreatePoppyBlock() {
            return (FlowerBlock) new PoppyBlock(PoppyId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.Rose)
                .SetTextureName("poppy")
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// Both mushrooms use MushroomBlock with hardness 0.1 and differ only in id, key and
        /// texture.
        /// </summary>
        public MushroomBlock CreateBrownMushroomBlock() {
            return (MushroomBlock) new MushroomBlock(BrownMushroomId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.BrownMushroom)
                .SetTextureName("brown_mushroom")
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// The red mushroom mirrors the brown one apart from id 40, its key and its texture.
        /// </summary>
        public MushroomBlock CreateRedMushroomBlock() {
            return (MushroomBlock) new MushroomBlock(RedMushroomId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.RedMushroom)
                .SetTextureName("red_mushroom")
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// The gold block gets hardness 3, while the iron, diamond and emerald storage blocks get
        /// 5. All of them use resistance 10 and the OreStorage category.
        /// </summary>
        public OreStorageBlock CreateGoldBlock() {
            return (OreStorageBlock) new OreStorageBlock(GoldBlockId).SetHardness(3)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.GoldBlock)
                .SetTextureName("gold_block")
                .SetItemCategory(ItemCategory.OreStorage);
        }

        /// <summary>
        /// The iron block takes hardness 5 and resistance 10.
        /// </summary>
        public OreStorageBlock CreateIronBlock() {
            return (OreStorageBlock) new OreStorageBlock(IronBlockId).SetHardness(5)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.IronBlock)
                .SetTextureName("iron_block")
                .SetItemCategory(ItemCategory.OreStorage);
        }

        /// <summary>
        /// The true flag marks the double form. The same key, DoubleSlab, is used by the double
        /// wood slab, and the block is kept off the palette.
        /// </summary>
        public StoneSlabBlock CreateDoubleSlabBlock() {
            return (StoneSlabBlock) new StoneSlabBlock(DoubleSlabId, true).SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.DoubleSlab)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.Slab);
        }

        /// <summary>
        /// The single stone slab passes false with id 44, shares the Slab key with the wood slab
        /// and stays in the palette.
        /// </summary>
        public StoneSlabBlock CreateSlabBlock() {
            return (StoneSlabBlock) new StoneSlabBlock(SlabId, false).SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.Slab)
                .SetItemCategory(ItemCategory.Slab);
        }

        /// <summary>
        /// The double wood slab uses resistance 15, compared with 10 for the stone slabs, and the
        /// same true flag and palette exclusion as the double stone slab.
        /// </summary>
        public WoodSlabBlock CreateDoubleWoodSlabBlock() {
            return (WoodSlabBlock) new WoodSlabBlock(DoubleWoodSlabId, true).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.DoubleSlab)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.Slab);
        }

        /// <summary>
        /// The single wood slab passes false and uses resistance 15.
        /// </summary>
        public WoodSlabBlock CreateWoodSlabBlock() {
            return (WoodSlabBlock) new WoodSlabBlock(WoodSlabId, false).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.Slab)
                .SetItemCategory(ItemCategory.Slab);
        }

        /// <summary>
        /// The brick block is a plain Rock Block. ItemCategory.BrickBlock is shared with stone
        /// brick and nether brick.
        /// </summary>
        public Block CreateBrickBlock() {
            return new Block(BrickBlockId, BlockMaterial.Rock)
                .SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.BrickBlock)
                .SetTextureName("brick")
                .SetItemCategory(ItemCategory.BrickBlock);
        }

        /// <summary>
        /// TNT gets hardness 0.01, the value also given to the torch, crops, carrots and potatoes.
        /// </summary>
        public TntBlock CreateTntBlock() {
            return (TntBlock) new TntBlock(TntId).SetHardness(0.01f)
                .SetKeyName(LangResources.Blocks.TntBlock)
                .SetItemCategory(ItemCategory.Tnt);
        }

        /// <summary>
        /// The bookshelf has hardness 1.5, like stone, but sets no resistance.
        /// </summary>
        public BookshelfBlock CreateBookshelfBlock() {
            return (BookshelfBlock) new BookshelfBlock(BookshelfId).SetHardness(1.5f)
                .SetKeyName(LangResources.Blocks.BookShelf)
                .SetTextureName("bookshelf")
                .SetItemCategory(ItemCategory.Bookshelf);
        }

        /// <summary>
        /// Moss stone is a plain Rock Block that shares ItemCategory.Stone with the stone block.
        /// </summary>
        public Block CreateMossStoneBlock() {
            return new Block(MossStoneId, BlockMaterial.Rock)
                .SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.MossStone)
                .SetTextureName("moss_stone")
                .SetItemCategory(ItemCategory.Stone);
        }

        /// <summary>
        /// Obsidian has hardness 50, the highest hardness set in this class, and resistance 2000,
        /// second only to bedrock.
        /// </summary>
        public ObsidianBlock CreateObsidianBlock() {
            return (ObsidianBlock) new ObsidianBlock(ObsidianId).SetHardness(50)
                .SetResistance(2000)
                .SetKeyName(LangResources.Blocks.Obsidian)
                .SetTextureName("obsidian")
                .SetItemCategory(ItemCategory.Obsidian);
        }

        /// <summary>
        /// The torch has hardness 0.01 and its own category.
        /// </summary>
        public TorchBlock CreateTorchBlock() {
            return (TorchBlock) new TorchBlock(TorchId).SetHardness(0.01f)
                .SetKeyName(LangResources.Blocks.Torch)
                .SetTextureName("torch")
                .SetItemCategory(ItemCategory.Torch);
        }

        /// <summary>
        /// The chest gets hardness 2.5, like the workbench, and no texture name.
        /// </summary>
        public ChestBlock CreateChestBlock() {
            return (ChestBlock) new ChestBlock(ChestId).SetHardness(2.5f)
                .SetKeyName(LangResources.Blocks.Chest)
                .SetItemCategory(ItemCategory.Chest);
        }

        /// <summary>
        /// Diamond ore uses the standard ore settings: hardness 3, resistance 5 and the Ore
        /// category.
        /// </summary>
        public OreBlock CreateDiamondOreBlock() {
            return (OreBlock) new OreBlock(DiamondOreId).SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.DiamondOre)
                .SetTextureName("diamond_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// The diamond block takes hardness 5 and resistance 10 as an OreStorageBlock.
        /// </summary>
        public OreStorageBlock CreateDiamondBlock() {
            return (OreStorageBlock) new OreStorageBlock(DiamondBlockId).SetHardness(5)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.DiamondBlock)
                .SetTextureName("diamond_block")
                .SetItemCategory(ItemCategory.OreStorage);
        }

        /// <summary>
        /// The emerald block uses the same storage settings as the diamond block.
        /// </summary>
        public OreStorageBlock CreateEmeraldBlock() {
            return (OreStorageBlock) new OreStorageBlock(EmeraldBlockId).SetHardness(5)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.EmeraldBlock)
                .SetTextureName("emerald_block")
                .SetItemCategory(ItemCategory.OreStorage);
        }

        /// <summary>
        /// The workbench has hardness 2.5 and no texture name.
        /// </summary>
        public WorkbenchBlock CreateWorkbenchBlock() {
            return (WorkbenchBlock) new WorkbenchBlock(WorkBenchId).SetHardness(2.5f)
                .SetKeyName(LangResources.Blocks.WorkBench)
                .SetItemCategory(ItemCategory.WorkBench);
        }

        /// <summary>
        /// Crops get hardness 0.01 and are kept off the palette, like the carrot and potato blocks.
        /// </summary>
        public CropsBlock CreateCropsBlock() {
            return (CropsBlock) new CropsBlock(CropsBlockId).SetHardness(0.01f)
                .SetKeyName(LangResources.Blocks.Crops)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.CropsBlock);
        }

        /// <summary>
        /// Farmland has hardness 0.6, equal to dirt with grass.
        /// </summary>
        public FarmlandBlock CreateFarmlandBlock() {
            return (FarmlandBlock) new FarmlandBlock(FarmlandId).SetHardness(0.6f)
                .SetKeyName(LangResources.Blocks.Farmland)
                .SetItemCategory(ItemCategory.Farmland);
        }

        /// <summary>
        /// The idle furnace passes false with FurnaceId, 61, and stays in the palette.
        /// </summary>
        public FurnaceBlock CreateFurnaceBlock() {
            return (FurnaceBlock) new FurnaceBlock(FurnaceId, false).SetHardness(3.5f)
                .SetKeyName(LangResources.Blocks.Furnace)
                .SetItemCategory(ItemCategory.Furnace);
        }

        /// <summary>
        /// The active furnace passes true with FurnaceActiveId, 62, and is kept off the palette, so
        /// of the two furnaces only the idle one is left unflagged.
        /// </summary>
        public FurnaceBlock CreateActiveFurnaceBlock() {
            return (FurnaceBlock) new FurnaceBlock(FurnaceActiveId, true).SetHardness(3.5f)
                .SetKeyName(LangResources.Blocks.FurnaceActive)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.Furnace);
        }


        /// <summary>
        /// The wood door uses the WoodDoor material and hardness 3, while the spruce, birch and
        /// jungle doors use the same material with hardness 5.
        /// </summary>
        public DoorBlock CreateWoodDoorBlock() {
            return (DoorBlock) new DoorBlock(WoodDoorId, BlockMaterial.WoodDoor).SetHardness(3)
                .SetKeyName(LangResources.Blocks.WoodenDoor)
                .SetDontAddToPalette(true)
                .SetTextureName("doorwood")
                .SetItemCategory(ItemCategory.Door);
        }

        /// <summary>
        /// The ladder gets hardness 0.4 and its own category.
        /// </summary>
        public LadderBlock CreateLadderBlock() {
            return (LadderBlock) new LadderBlock(LadderId).SetHardness(0.4f)
                .SetKeyName(LangResources.Blocks.Ladder)
                .SetTextureName("ladder")
                .SetItemCategory(ItemCategory.Ladder);
        }

        /// <summary>
        /// The iron door uses the IronDoor material and hardness 5, and like every door here it is
        /// kept off the palette.
        /// </summary>
        public DoorBlock CreateIronDoorBlock() {
            return (DoorBlock) new DoorBlock(IronDoorId, BlockMaterial.IronDoor).SetHardness(5)
                .SetKeyName(LangResources.Blocks.IronDoor)
                .SetDontAddToPalette(true)
                .SetTextureName("dooriron")
                .SetItemCategory(ItemCategory.Door);
        }

        /// <summary>
        /// The false flag is paired with RedstoneOreId, 73; the ore settings match the other ores.
        /// </summary>
        public RedstoneOreBlock CreateRedstoneOreBlock() {
            return (RedstoneOreBlock) new RedstoneOreBlock(RedstoneOreId, false).SetHardness(3)
                .SetResistance(5)
                .SetKeyName(LangResources.Blocks.RedStoneOre)
                .SetTextureName("redstone_ore")
                .SetItemCategory(ItemCategory.Ore);
        }

        /// <summary>
        /// SnowPlateBlock is given the Snow material explicitly. The "snow" texture and the Snow
        /// category are shared with CreateSnowBlock.
        /// </summary>
        public SnowPlateBlock CreateSnowPlateBlock() {
            return (SnowPlateBlock) new SnowPlateBlock(SnowId, BlockMaterial.Snow).SetHardness(0.2f)
                .SetKeyName(LangResources.Blocks.Snow)
                .SetTextureName("snow")
                .SetItemCategory(ItemCategory.Snow);
        }

        /// <summary>
        /// Ice has hardness 0.2, the same as both snow blocks.
        /// </summary>
        public IceBlock CreateIceBlock() {
            return (IceBlock) new IceBlock(IceId).SetHardness(0.2f)
                .SetKeyName(LangResources.Blocks.Ice)
                .SetTextureName("ice")
                .SetItemCategory(ItemCategory.Ice);
        }

        /// <summary>
        /// The snow block shares its texture and category with the snow plate but uses a different
        /// class and id, 80 instead of 78.
        /// </summary>
        public SnowBlock CreateSnowBlock() {
            return (SnowBlock) new SnowBlock(SnowBlockId).SetHardness(0.2f)
                .SetKeyName(LangResources.Blocks.SnowBlock)
                .SetTextureName("snow")
                .SetItemCategory(ItemCategory.Snow);
        }

        /// <summary>
        /// The cactus has hardness 0.4, no texture name and the Plant category.
        /// </summary>
        public CactusBlock CreateCactusBlock() {
            return (CactusBlock) new CactusBlock(CactusId).SetHardness(0.4f)
                .SetKeyName(LangResources.Blocks.Cactus)
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// This is the block id ClayBlockId, 82, not the item ClayId, 337.
        /// </summary>
        public ClayBlock CreateClayBlock() {
            return (ClayBlock) new ClayBlock(ClayBlockId).SetHardness(0.6f)
                .SetKeyName(LangResources.Blocks.Clay)
                .SetTextureName("clay")
                .SetItemCategory(ItemCategory.ClayBlock);
        }

        /// <summary>
        /// The sugar cane block uses SugarCaneBlockId, 83, and is kept off the palette; the item
        /// SugarCaneId, 338, is separate.
        /// </summary>
        public SugarCaneBlock CreateSugarCaneBlock() {
            return (SugarCaneBlock) new SugarCaneBlock(SugarCaneBlockId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.SugarCane)
                .SetDontAddToPalette(true)
                .SetTextureName("sugar_cane")
                .SetItemCategory(ItemCategory.SugarCaneBlock);
        }

        /// <summary>
        /// The jukebox gets hardness 2, resistance 10 and no texture name.
        /// </summary>
        public JukeBoxBlock CreateJukeBoxBlock() {
            return (JukeBoxBlock) new JukeBoxBlock(JukeboxId).SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.JukeBox)
                .SetItemCategory(ItemCategory.Jukebox);
        }

        /// <summary>
        /// False marks the plain pumpkin. CreateJackOLanternBlock uses the same class with true and
        /// a different id.
        /// </summary>
        public PumpkinBlock CreatePumpkinBlock() {
            return (PumpkinBlock) new PumpkinBlock(PumpkinId, false).SetHardness(1f)
                .SetKeyName(LangResources.Blocks.Pumpkin)
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// Netherrack has hardness 0.4 and its own category.
        /// </summary>
        public NetherrackBlock CreateNetherrackBlock() {
            return (NetherrackBlock) new NetherrackBlock(NetherrackId).SetHardness(0.4f)
                .SetKeyName(LangResources.Blocks.NetherRack)
                .SetTextureName("netherrack")
                .SetItemCategory(ItemCategory.Netherrack);
        }

        /// <summary>
        /// Soul sand has hardness 0.5, equal to sand.
        /// </summary>
        public SoulSandBlock CreateSoulSandBlock() {
            return (SoulSandBlock) new SoulSandBlock(SoulSandId).SetHardness(0.5f)
                .SetKeyName(LangResources.Blocks.SoulSand)
                .SetTextureName("soulsand")
                .SetItemCategory(ItemCategory.SoulSand);
        }

        /// <summary>
        /// Glowstone is built with the Glass material, hardness 0.3 like glass, and its own
        /// category.
        /// </summary>
        public GlowStoneBlock CreateGlowStoneBlock() {
            return (GlowStoneBlock) new GlowStoneBlock(GlowStoneId, BlockMaterial.Glass).SetHardness(0.3f)
                .SetKeyName(LangResources.Blocks.GlowStone)
                .SetTextureName("glowstone")
                .SetItemCategory(ItemCategory.GlowStone);
        }

        /// <summary>
        /// The portal sets no hardness, resistance or item category, so those keep whatever
        /// PortalBlock provides. The method returns Block, so no cast is needed.
        /// </summary>
        public Block CreatePortalBlock() {
            return new PortalBlock(NetherPortalId)
                .SetKeyName(LangResources.Blocks.Portal)
                .SetTextureName("portal")
                .SetDontAddToPalette(true);
        }

        /// <summary>
        /// The jack o' lantern is PumpkinBlock with a true flag and JackOLanternId, 91. Hardness
        /// and category match the plain pumpkin.
        /// </summary>
        public PumpkinBlock CreateJackOLanternBlock() {
            return (PumpkinBlock) new PumpkinBlock(JackOLanternId, true).SetHardness(1f)
                .SetKeyName(LangResources.Blocks.LanternPumpkin)
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// This block reuses the "stone" texture and the stone hardness of 1.5, takes the
        /// StoneBrickMonsterEgg key and is kept off the palette.
        /// </summary>
        public SilverFishBlock CreateSilverFishBlock() {
            return
                (SilverFishBlock)
                new SilverFishBlock(SilverFishBlockId).SetHardness(1.5f)
                    .SetKeyName(LangResources.Blocks.StoneBrickMonsterEgg)
                    .SetDontAddToPalette(true)
                    .SetTextureName("stone")
                    .SetItemCategory(ItemCategory.Fish);
        }

        /// <summary>
        /// Stone brick uses hardness 1.5 and resistance 10, like stone. Its texture "stone_brick"
        /// is reused by the stone brick stairs.
        /// </summary>
        public StoneBrickBlock CreateStoneBrickBlock() {
            return (StoneBrickBlock) new StoneBrickBlock(StoneBrickId).SetHardness(1.5f)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.StoneBrick)
                .SetTextureName("stone_brick")
                .SetItemCategory(ItemCategory.BrickBlock);
        }

        /// <summary>
        /// The melon block's id, MelonBlockId, is also the second argument of the melon stem.
        /// </summary>
        public MelonBlock CreateMelonBlock() {
            return (MelonBlock) new MelonBlock(MelonBlockId).SetHardness(1f)
                .SetKeyName(LangResources.Blocks.MelonBlock)
                .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// The second constructor argument links this stem to PumpkinId, 86. Both stems are kept
        /// off the palette.
        /// </summary>
        public StemBlock CreatePumpkinStemBlock() {
            return (StemBlock)
                   new StemBlock(PumpkinStemId, PumpkinId).SetHardness(1f)
                       .SetKeyName(LangResources.Blocks.PumpkinStem)
                       .SetDontAddToPalette(true)
                       .SetTextureName("pumpkin_stem")
                       .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// This stem is linked to MelonBlockId, 103, through the second argument; everything else
        /// mirrors the pumpkin stem.
        /// </summary>
        public StemBlock CreateMeloneStemBlock() {
            return (StemBlock)
                   new StemBlock(MelonStemId, MelonBlockId).SetHardness(1f)
                       .SetKeyName(LangResources.Blocks.MelonStem)
                       .SetDontAddToPalette(true)
                       .SetTextureName("melon_stem")
                       .SetItemCategory(ItemCategory.Plant);
        }

        /// <summary>
        /// Vines have hardness 0.1, their own category, and are kept off the palette.
        /// </summary>
        public VinesBlock CreateVinesBlock() {
            return (VinesBlock) new VinesBlock(VinesId).SetHardness(0.1f)
                .SetKeyName(LangResources.Blocks.Vines)
                .SetDontAddToPalette(true)
                .SetTextureName("vines")
                .SetItemCategory(ItemCategory.Vines);
        }

        /// <summary>
        /// Mycelium has hardness 0.6, the same as dirt with grass, and no texture name.
        /// </summary>
        public MyceliumBlock CreateMyceliumBlock() {
            return (MyceliumBlock) new MyceliumBlock(MyceliumId).SetHardness(0.6f)
                .SetKeyName(LangResources.Blocks.MyceliumBlock)
                .SetItemCategory(ItemCategory.Mycelium);
        }

        /// <summary>
        /// Nether brick is a plain Rock Block whose "nether_brick" texture is reused by the nether
        /// brick stairs.
        /// </summary>
        public Block CreateNetherBrickBlock() {
            return new Block(NetherBrickId, BlockMaterial.Rock)
                .SetHardness(2)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.NetherBrick)
                .SetTextureName("nether_brick")
                .SetItemCategory(ItemCategory.BrickBlock);
        }

        /// <summary>
        /// This is built as an OreStorageBlock with hardness 5, resistance 10 and the OreStorage
        /// category, the same settings as CreateEmeraldBlock; only the id, key and texture differ.
        /// </summary>
        public OreStorageBlock CreateEmeraldOreBlock() {
            return (OreStorageBlock) new OreStorageBlock(EmeraldOreId).SetHardness(5)
                .SetResistance(10)
                .SetKeyName(LangResources.Blocks.Emerald)
                .SetTextureName("emerald_ore")
                .SetItemCategory(ItemCategory.OreStorage);
        }

        /// <summary>
        /// The carrot block uses CarrotBlockId, 141, not the item CarrotId, 356, and is kept off
        /// the palette.
        /// </summary>
        public CarrotBlock CreateCarrotBlock() {
            return (CarrotBlock) new CarrotBlock(CarrotBlockId).SetHardness(0.01f)
                .SetKeyName(LangResources.Blocks.Carrot)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.CarrotBlock);
        }

        /// <summary>
        /// The potato block uses PotatoBlockId, 142; the item ids for potatoes start at 391.
        /// </summary>
        public PotatoBlock CreatePotatoBlock() {
            return (PotatoBlock) new PotatoBlock(PotatoBlockId).SetHardness(0.01f)
                .SetKeyName(LangResources.Blocks.Potato)
                .SetDontAddToPalette(true)
                .SetItemCategory(ItemCategory.PotatoBlock);
        }

        /// <summary>
        /// The wooden trapdoor uses the TrapDoor material and resistance 15.
        /// </summary>
        public TrapDoorBlock CreateTrapDoorBlock() {
            return (TrapDoorBlock) new TrapDoorBlock(TrapDoorId, BlockMaterial.TrapDoor).SetHardness(3)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.TrapDoor)
                .SetItemCategory(ItemCategory.TrapDoor);
        }

        /// <summary>
        /// The iron trapdoor keeps hardness 3 but raises resistance to 25 and uses the IronTrapDoor
        /// material. Both trapdoors share one category.
        /// </summary>
        public TrapDoorBlock CreateIronTrapDoorBlock() {
            return (TrapDoorBlock)
                   new TrapDoorBlock(IronTrapDoorId, BlockMaterial.IronTrapDoor).SetHardness(3)
                       .SetResistance(25)
                       .SetKeyName(LangResources.Blocks.IronTrapDoor)
                       .SetItemCategory(ItemCategory.TrapDoor);
        }

        /// <summary>
        /// The four fence methods are identical apart from id, key and texture: hardness 2,
        /// resistance 15 and the Fence category.
        /// </summary>
        public FenceBlock CreateFenceBlock() {
            return (FenceBlock) new FenceBlock(FenceId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.Fence)
                .SetTextureName("fence")
                .SetItemCategory(ItemCategory.Fence);
        }

        /// <summary>
        /// The spruce fence uses id 188 and texture "fence_spruce".
        /// </summary>
        public FenceBlock CreateSpruceFenceBlock() {
            return (FenceBlock) new FenceBlock(SpruceFenceId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.SpruceFence)
                .SetTextureName("fence_spruce")
                .SetItemCategory(ItemCategory.Fence);
        }

        /// <summary>
        /// The birch fence uses id 189 and texture "fence_birch".
        /// </summary>
        public FenceBlock CreateBirchFenceBlock() {
            return (FenceBlock) new FenceBlock(BirchFenceId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.BirchFence)
                .SetTextureName("fence_birch")
                .SetItemCategory(ItemCategory.Fence);
        }

        /// <summary>
        /// The jungle fence uses id 190 and texture "fence_jungle".
        /// </summary>
        public FenceBlock CreateJungleFenceBlock() {
            return (FenceBlock) new FenceBlock(JungleFenceId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.JungleFence)
                .SetTextureName("fence_jungle")
                .SetItemCategory(ItemCategory.Fence);
        }

        /// <summary>
        /// The four fence gates repeat the fence numbers, hardness 2 and resistance 15, with the
        /// FenceGate category.
        /// </summary>
        public FenceGateBlock CreateFenceGateBlock() {
            return (FenceGateBlock) new FenceGateBlock(FenceGateId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.FenceGate)
                .SetTextureName("fence_gate")
                .SetItemCategory(ItemCategory.FenceGate);
        }

        /// <summary>
        /// The spruce gate uses id 183, the first of the three consecutive gate ids 183 to 185.
        /// </summary>
        public FenceGateBlock CreateSpruceFenceGateBlock() {
            return (FenceGateBlock) new FenceGateBlock(SpruceFenceGateId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.SpruceFenceGate)
                .SetTextureName("fence_gate_spruce")
                .SetItemCategory(ItemCategory.FenceGate);
        }

        /// <summary>
        /// The birch gate uses id 184.
        /// </summary>
        public FenceGateBlock CreateBirchFenceGateBlock() {
            return (FenceGateBlock) new FenceGateBlock(BirchFenceGateId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.BirchFenceGate)
                .SetTextureName("fence_gate_birch")
                .SetItemCategory(ItemCategory.FenceGate);
        }

        /// <summary>
        /// The jungle gate uses id 185.
        /// </summary>
        public FenceGateBlock CreateJungleFenceGateBlock() {
            return (FenceGateBlock) new FenceGateBlock(JungleFenceGateId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.JungleFenceGate)
                .SetTextureName("fence_gate_jungle")
                .SetItemCategory(ItemCategory.FenceGate);
        }

        /// <summary>
        /// StairsBlock takes only an id, so its look comes entirely from the texture name. Here
        /// "wood" is used, with resistance 15 for wooden stairs.
        /// </summary>
        public StairsBlock CreateWoodStairsBlock() {
            return (StairsBlock) new StairsBlock(WoodStairsId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.WoodStairs)
                .SetTextureName("wood")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The stone stairs reuse the "cobble" texture. Stone-type stairs use resistance 30, twice
        /// the 15 of the wooden ones.
        /// </summary>
        public StairsBlock CreateStoneStairsBlock() {
            return (StairsBlock) new StairsBlock(StoneStairsId).SetHardness(2)
                .SetResistance(30)
                .SetKeyName(LangResources.Blocks.StoneStairs)
                .SetTextureName("cobble")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The brick stairs reuse "brick" from CreateBrickBlock, with resistance 30.
        /// </summary>
        public StairsBlock CreateBrickStairsBlock() {
            return (StairsBlock) new StairsBlock(BrickStairsId).SetHardness(2)
                .SetResistance(30)
                .SetKeyName(LangResources.Blocks.BrickStairs)
                .SetTextureName("brick")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The nether brick stairs reuse "nether_brick", with resistance 30.
        /// </summary>
        public StairsBlock CreateNetherBrickStairsBlock() {
            return (StairsBlock) new StairsBlock(NetherBrickStairsId).SetHardness(2)
                .SetResistance(30)
                .SetKeyName(LangResources.Blocks.NetherBrickStairs)
                .SetTextureName("nether_brick")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The stone brick stairs reuse "stone_brick", with resistance 30.
        /// </summary>
        public StairsBlock CreateStoneBrickStairsBlock() {
            return (StairsBlock) new StairsBlock(StoneBrickStairsId).SetHardness(2)
                .SetResistance(30)
                .SetKeyName(LangResources.Blocks.StoneBrickStairs)
                .SetTextureName("stone_brick")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The sandstone stairs use hardness 0.8 and resistance 4, the lowest of the stairs, and
        /// the "sand" texture name.
        /// </summary>
        public StairsBlock CreateSandstoneStairsBlock() {
            return (StairsBlock) new StairsBlock(SandstoneStairsId).SetHardness(0.8f)
                .SetResistance(4)
                .SetKeyName(LangResources.Blocks.SandstoneStairs)
                .SetTextureName("sand")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The spruce stairs follow the wooden stairs pattern, with texture "wood_spruce".
        /// </summary>
        public StairsBlock CreateSpruceWoodStairsBlock() {
            return (StairsBlock) new StairsBlock(SpruceWoodStairsId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.SpruceWoodStairs)
                .SetTextureName("wood_spruce")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The birch stairs follow the wooden stairs pattern, with texture "wood_birch".
        /// </summary>
        public StairsBlock CreateBirchWoodStairsBlock() {
            return (StairsBlock) new StairsBlock(BirchWoodStairsId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.BirchWoodStairs)
                .SetTextureName("wood_birch")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The jungle stairs follow the wooden stairs pattern, with texture "wood_jungle".
        /// </summary>
        public StairsBlock CreateJungleWoodStairsBlock() {
            return (StairsBlock) new StairsBlock(JungleWoodStairsId).SetHardness(2)
                .SetResistance(15)
                .SetKeyName(LangResources.Blocks.JungleWoodStairs)
                .SetTextureName("wood_jungle")
                .SetItemCategory(ItemCategory.Stairs);

        }

        /// <summary>
        /// The spruce door block, 193, is paired with the item SpruceDoorItemId, 427, and uses
        /// hardness 5 with the WoodDoor material.
        /// </summary>
        public DoorBlock CreateSpruceDoorBlock() {
            return (DoorBlock) new DoorBlock(SpruceDoorId, BlockMaterial.WoodDoor).SetHardness(5)
                .SetKeyName(LangResources.Blocks.SpruceDoor)
                .SetDontAddToPalette(true)
                .SetTextureName("door_spruce")
                .SetItemCategory(ItemCategory.Door);
        }

        /// <summary>
        /// The birch door block, 194, is paired with the item BirchDoorItemId, 428.
        /// </summary>
        public DoorBlock CreateBirchDoorBlock() {
            return (DoorBlock) new DoorBlock(BirchDoorId, BlockMaterial.WoodDoor).SetHardness(5)
                .SetKeyName(LangResources.Blocks.BirchDoor)
                .SetDontAddToPalette(true)
                .SetTextureName("door_birch")
                .SetItemCategory(ItemCategory.Door);
        }

        /// <summary>
        /// The jungle door block, 195, is paired with the item JungleDoorItemId, 429.
        /// </summary>
        public DoorBlock CreateJungleDoorBlock() {
            return (DoorBlock) new DoorBlock(JungleDoorId, BlockMaterial.WoodDoor).SetHardness(5)
                .SetKeyName(LangResources.Blocks.JungleDoor)
                .SetDontAddToPalette(true)
                .SetTextureName("door_jungle")
                .SetItemCategory(ItemCategory.Door);
        }

        /// <summary>
        /// The chain here sets the category before the texture name. The value returned by the last
        /// setter is what gets cast to IronBars.
        /// </summary>
        public IronBars CreateIronBarsBlock() {
            return (IronBars) new IronBars(IronBarsId, BlockMaterial.IronBars).SetHardness(5)
                .SetKeyName(LangResources.Blocks.IronBars)
                .SetItemCategory(ItemCategory.IronBars)
                .SetTextureName("iron_bars");
        }

        /// <summary>
        /// The glass pane shares the Glass material, hardness 0.3 and "glass" texture with the
        /// glass block, but uses its own class, id 102 and the GlassPane category.
        /// </summary>
        public GlassPane CreateGlassPaneBlock() {
            return (GlassPane) new GlassPane(GlassPaneId, BlockMaterial.Glass).SetHardness(0.3f)
                .SetKeyName(LangResources.Blocks.GlassPane)
                .SetItemCategory(ItemCategory.GlassPane)
                .SetTextureName("glass");
        }
    }
}
