/*
 * Factory contract with one parameterless method per block kind, 104 in all. Each return type is
 * as specific as the block's class, so callers can use subclass members without casting. Kinds
 * with no class of their own come back as the plain Block base type. Many classes are shared by
 * several methods, so the method called, not the class returned, tells one kind from another.
 */
using Planet.Model.Map.Block.Data;

namespace Planet.Model.Map.Block
{
    public interface IBlockFactory
    {
        StoneBlock CreateStoneBlock();
        DirtWithGrassBlock CreateDirtWithGrassBlock();
        DirtBlock CreateDirtBlock();
        /// <summary>
        /// This method returns the base Block type, as do six others: bedrock, lapis lazuli block,
        /// brick, moss stone, portal and nether brick.
        /// </summary>
        Block CreateCobbleBlock();
        WoodenPlanksBlock CreateWoodenPlanksBlock();
        Block CreateBedrockBlock();
        /// <summary>
        /// Water and lava share FlowingBlock, and their still variants share StationaryBlock, so
        /// the flowing and still forms of a liquid are separate kinds with separate methods.
        /// </summary>
        FlowingBlock CreateWaterBlock();
        StationaryBlock CreateStillWaterBlock();
        FlowingBlock CreateLavaBlock();
        StationaryBlock CreateStillLavaBlock();
        SandBlock CreateSandBlock();
        GravelBlock CreateGravelBlock();
        /// <summary>
        /// OreBlock is returned by five methods: gold, iron, coal, lapis lazuli and diamond ore.
        /// Redstone ore has its own RedstoneOreBlock.
        /// </summary>
        OreBlock CreateGoldOreBlock();
        OreBlock CreateIronOreBlock();
        OreBlock CreateCoalOreBlock();
        LogBlock CreateLogBlock();
        LeavesBlock CreateLeavesBlock();
        SpongeBlock CreateSpongeBlock();
        GlassBlock CreateGlassBlock();
        OreBlock CreateLapisLazuliOreBlock();
        Block CreateLapisLazuliBlock();
        ContainerBlockDispenser CreateDispenserBlock();
        SandStoneBlock CreateSandStoneBlock();
        NoteBlock CreateNoteBlock();
        GrassBlock CreateGrassBlock();
        /// <summary>
        /// FlowerBlock is shared by the dead bush, dandelion and poppy methods.
        /// </summary>
        FlowerBlock CreateDeadBushBlock();
        WoolBlock CreateWoolBlock();
        FlowerBlock CreateDandelionBlock();
        FlowerBlock CreatePoppyBlock();
        MushroomBlock CreateBrownMushroomBlock();
        MushroomBlock CreateRedMushroomBlock();
        /// <summary>
        /// OreStorageBlock is returned by the gold, iron and diamond block methods here and by both
        /// emerald methods further down.
        /// </summary>
        OreStorageBlock CreateGoldBlock();
        OreStorageBlock CreateIronBlock();
        /// <summary>
        /// Double and single slabs share one class per material, StoneSlabBlock or WoodSlabBlock,
        /// so the class alone does not tell a slab from its double form.
        /// </summary>
        StoneSlabBlock CreateDoubleSlabBlock();
        StoneSlabBlock CreateSlabBlock();
        WoodSlabBlock CreateDoubleWoodSlabBlock();
        WoodSlabBlock CreateWoodSlabBlock();
        Block CreateBrickBlock();
        TntBlock CreateTntBlock();
        BookshelfBlock CreateBookshelfBlock();
        Block CreateMossStoneBlock();
        ObsidianBlock CreateObsidianBlock();
        TorchBlock CreateTorchBlock();
        ChestBlock CreateChestBlock();
        OreBlock CreateDiamondOreBlock();
        OreStorageBlock CreateDiamondBlock();
        WorkbenchBlock CreateWorkbenchBlock();
        CropsBlock CreateCropsBlock();
        FarmlandBlock CreateFarmlandBlock();
        /// <summary>
        /// Lit and unlit furnaces are both FurnaceBlock but are separate kinds, each with its own
        /// method.
        /// </summary>
        FurnaceBlock CreateFurnaceBlock();
        FurnaceBlock CreateActiveFurnaceBlock();
        /// <summary>
        /// DoorBlock is returned by five methods spread through this list, one per door material.
        /// </summary>
        DoorBlock CreateWoodDoorBlock();
        LadderBlock CreateLadderBlock();
        DoorBlock CreateIronDoorBlock();
        RedstoneOreBlock CreateRedstoneOreBlock();
        SnowPlateBlock CreateSnowPlateBlock();
        IceBlock CreateIceBlock();
        SnowBlock CreateSnowBlock();
        CactusBlock CreateCactusBlock();
        ClayBlock CreateClayBlock();
        SugarCaneBlock CreateSugarCaneBlock();
        JukeBoxBlock CreateJukeBoxBlock();
        /// <summary>
        /// PumpkinBlock also backs the jack-o'-lantern method below.
        /// </summary>
        PumpkinBlock CreatePumpkinBlock();
        NetherrackBlock CreateNetherrackBlock();
        SoulSandBlock CreateSoulSandBlock();
        GlowStoneBlock CreateGlowStoneBlock();
        Block CreatePortalBlock();
        PumpkinBlock CreateJackOLanternBlock();
        SilverFishBlock CreateSilverFishBlock();
        StoneBrickBlock CreateStoneBrickBlock();
        MelonBlock CreateMelonBlock();
        /// <summary>
        /// Pumpkin and melon stems share StemBlock.
        /// </summary>
        StemBlock CreatePumpkinStemBlock();
        StemBlock CreateMeloneStemBlock();
        VinesBlock CreateVinesBlock();
        MyceliumBlock CreateMyceliumBlock();
        Block CreateNetherBrickBlock();
        OreStorageBlock CreateEmeraldOreBlock();
        CarrotBlock CreateCarrotBlock();
        PotatoBlock CreatePotatoBlock();
        /// <summary>
        /// There are four fence methods, one per wood, and all return FenceBlock; the matching gate
        /// methods further down return FenceGateBlock.
        /// </summary>
        FenceBlock CreateFenceBlock();
        FenceBlock CreateSpruceFenceBlock();
        FenceBlock CreateBirchFenceBlock();
        FenceBlock CreateJungleFenceBlock();
        /// <summary>
        /// There are nine stair methods, one per material, and all return StairsBlock.
        /// </summary>
        StairsBlock CreateWoodStairsBlock();
        StairsBlock CreateStoneStairsBlock();
        StairsBlock CreateBrickStairsBlock();
        StairsBlock CreateNetherBrickStairsBlock();
        StairsBlock CreateStoneBrickStairsBlock();
        StairsBlock CreateSandstoneStairsBlock();
        StairsBlock CreateSpruceWoodStairsBlock();
        StairsBlock CreateBirchWoodStairsBlock();
        StairsBlock CreateJungleWoodStairsBlock();
        OreStorageBlock CreateEmeraldBlock();
        /// <summary>
        /// Wooden and iron trapdoors share TrapDoorBlock.
        /// </summary>
        TrapDoorBlock CreateTrapDoorBlock();
        TrapDoorBlock CreateIronTrapDoorBlock();
        FenceGateBlock CreateFenceGateBlock();
        FenceGateBlock CreateSpruceFenceGateBlock();
        FenceGateBlock CreateBirchFenceGateBlock();
        FenceGateBlock CreateJungleFenceGateBlock();
        DoorBlock CreateSpruceDoorBlock();
        DoorBlock CreateBirchDoorBlock();
        DoorBlock CreateJungleDoorBlock();
        /// <summary>
        /// Iron bars and glass pane return IronBars and GlassPane, classes without the Block suffix
        /// that the other return types carry.
        /// </summary>
        IronBars CreateIronBarsBlock();
        GlassPane CreateGlassPaneBlock();
    }
}
