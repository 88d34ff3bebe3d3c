/*
 * Collects the game's on-screen text and its block and item identifier strings under one class of
 * nested groups. The text groups, such as ActionErrors, Common, ChunkRent, Messages and Store,
 * expose read-only properties whose getters each call LanguageWrapper.Get with a fixed key and a
 * sheet title, so the text is fetched again on every read and nothing is cached here. Blocks and
 * Items instead hold fixed identifier strings in static fields that this class never passes to
 * LanguageWrapper. The top-level Get and SwitchLanguage methods forward straight to
 * LanguageWrapper.Get and Language.SwitchLanguage, so switching language and reading text both go
 * through those two helpers.
 */
using System;
using Planet.Tools;

namespace Planet.Enums {
	/// <summary>
	/// A non-static class whose members are all static, plus an empty public constructor. An
	/// instance carries no data of its own, so every group, property and method is reached through
	/// the type name, for example LangResources.Common.Yes.
	/// </summary>
	public class LangResources {
		/// <summary>
		/// Text for failed player actions, all read from the "ActionErrors" sheet. The class is
		/// declared without static, unlike most sibling groups, so it can be instantiated, but it
		/// holds only static properties and an instance gives access to nothing extra.
		/// </summary>
		public class ActionErrors {
			/// <summary>
			/// This getter shows the pattern every text property in the file follows: the key and
			/// the sheet title go to LanguageWrapper.Get on each read. The property name takes no
			/// part in the lookup. Renaming a property leaves the text unchanged, while editing
			/// either string argument changes which entry is requested.
			/// </summary>
			public static string BadCredentials {
				get { return LanguageWrapper.Get("BadCredentials", "ActionErrors"); }
			}
			/// <summary>
			/// No result is stored in a field, so two reads of the same property make two separate
			/// calls. A caller that keeps the returned string in a variable keeps that exact text
			/// even if the language is switched later.
			/// </summary>
			public static string BannedUser {
				get { return LanguageWrapper.Get("BannedUser", "ActionErrors"); }
			}
			/// <summary>
			/// Every key in this group is passed with the same sheet title, "ActionErrors". Adding
			/// a message means adding a property with the new key and that title, and making sure
			/// the table LanguageWrapper reads holds a matching entry.
			/// </summary>
			public static string BasementNotSpecified {
				get { return LanguageWrapper.Get("BasementNotSpecified", "ActionErrors"); }
			}
			public static string BlockReplacement {
				get { return LanguageWrapper.Get("BlockReplacement", "ActionErrors"); }
			}
			public static string ChunkTitleTooLong {
				get { return LanguageWrapper.Get("ChunkTitleTooLong", "ActionErrors"); }
			}
			/// <summary>
			/// The Errors group has related login keys, ErrorLoginDeviceBannedFormat and
			/// ErrorLoginDeviceIdBlacklisted, under a different sheet. These are separate entries,
			/// and nothing here links them, so callers pick whichever property suits the situation.
			/// </summary>
			public static string DeviceBanned {
				get { return LanguageWrapper.Get("DeviceBanned", "ActionErrors"); }
			}
			public static string DoubleLogin {
				get { return LanguageWrapper.Get("DoubleLogin", "ActionErrors"); }
			}
			public static string ForbiddenRentZone {
				get { return LanguageWrapper.Get("ForbiddenRentZone", "ActionErrors"); }
			}
			public static string IllegalBasement {
				get { return LanguageWrapper.Get("IllegalBasement", "ActionErrors"); }
			}
			public static string IllegalBlockPosition {
				get { return LanguageWrapper.Get("IllegalBlockPosition", "ActionErrors"); }
			}
			public static string ImmutableBlock {
				get { return LanguageWrapper.Get("ImmutableBlock", "ActionErrors"); }
			}
			/// <summary>
			/// Store.InsufficientFunds passes the same key with the sheet title "Store". The two
			/// calls differ only in that second argument, so whether they give the same text
			/// depends on LanguageWrapper.Get and the sheets it reads, not on this class.
			/// </summary>
			public static string InsufficientFunds {
				get { return LanguageWrapper.Get("InsufficientFunds", "ActionErrors"); }
			}
			/// <summary>
			/// Like every getter here it returns the result of LanguageWrapper.Get unchanged.
			/// Nothing in this file checks for a missing entry, so a key absent from the table
			/// yields whatever that helper returns in that case.
			/// </summary>
			public static string InternalServer {
				get { return LanguageWrapper.Get("InternalServer", "ActionErrors"); }
			}
			public static string InvalidBlockData {
				get { return LanguageWrapper.Get("InvalidBlockData", "ActionErrors"); }
			}
			public static string InvalidBlockIndex {
				get { return LanguageWrapper.Get("InvalidBlockIndex", "ActionErrors"); }
			}
			public static string InvalidBlockType {
				get { return LanguageWrapper.Get("InvalidBlockType", "ActionErrors"); }
			}
			public static string InvalidDeviceId {
				get { return LanguageWrapper.Get("InvalidDeviceId", "ActionErrors"); }
			}
			public static string InvalidPlayerPosition {
				get { return LanguageWrapper.Get("InvalidPlayerPosition", "ActionErrors"); }
			}
			/// <summary>
			/// General request failure text. Nothing in this class maps server error codes to
			/// properties; that choice belongs to the callers that read these properties.
			/// </summary>
			public static string InvalidRequest {
				get { return LanguageWrapper.Get("InvalidRequest", "ActionErrors"); }
			}
			public static string InvalidTeleportPosition {
				get { return LanguageWrapper.Get("InvalidTeleportPosition", "ActionErrors"); }
			}
			public static string InvalidUsername {
				get { return LanguageWrapper.Get("InvalidUsername", "ActionErrors"); }
			}
			public static string NonsubscribedChunk {
				get { return LanguageWrapper.Get("NonsubscribedChunk", "ActionErrors"); }
			}
			/// <summary>
			/// BannedUser, PermanentlyBannedUser, DeviceBanned and UserRemoved are separate keys.
			/// This class does not choose between them; the caller reads the one that matches its
			/// case.
			/// </summary>
			public static string PermanentlyBannedUser {
				get { return LanguageWrapper.Get("PermanentlyBannedUser", "ActionErrors"); }
			}
			public static string PrivateChunkRestriction {
				get { return LanguageWrapper.Get("PrivateChunkRestriction", "ActionErrors"); }
			}
			public static string PutBlockDistanceExceeded {
				get { return LanguageWrapper.Get("PutBlockDistanceExceeded", "ActionErrors"); }
			}
			public static string PutBlockFailed {
				get { return LanguageWrapper.Get("PutBlockFailed", "ActionErrors"); }
			}
			public static string RestoreSessionFailed {
				get { return LanguageWrapper.Get("RestoreSessionFailed", "ActionErrors"); }
			}
			public static string SpawnZoneRentRestriction {
				get { return LanguageWrapper.Get("SpawnZoneRentRestriction", "ActionErrors"); }
			}
			public static string SpawnZoneRestriction {
				get { return LanguageWrapper.Get("SpawnZoneRestriction", "ActionErrors"); }
			}
			public static string SubscribedChunksLimitReached {
				get { return LanguageWrapper.Get("SubscribedChunksLimitReached", "ActionErrors"); }
			}
			/// <summary>
			/// The property name is spelled with a doubled l, but the key passed is
			/// "SuccessfulChunkRent". Code elsewhere refers to the property name, while the table
			/// has to hold the key exactly as written in this call.
			/// </summary>
			public static string SuccessfullChunkRent {
				get { return LanguageWrapper.Get("SuccessfulChunkRent", "ActionErrors"); }
			}
			/// <summary>
			/// This is the text for a rate-limit failure. It is only a message lookup: this class
			/// does no counting or throttling of its own.
			/// </summary>
			public static string TooManyRequests {
				get { return LanguageWrapper.Get("TooManyRequests", "ActionErrors"); }
			}
			public static string UserNotLoggedIn {
				get { return LanguageWrapper.Get("UserNotLoggedIn", "ActionErrors"); }
			}
			/// <summary>
			/// Members in this group are not strictly alphabetical, and their order has no effect
			/// on lookups. A new property can go anywhere inside the group.
			/// </summary>
			public static string PrivateChunkPutBlockRestriction {
				get { return LanguageWrapper.Get("PrivateChunkPutBlockRestriction", "ActionErrors"); }
			}
			public static string UserRemoved {
				get { return LanguageWrapper.Get("UserRemoved", "ActionErrors"); }
			}
			public static string UsernameExists {
				get { return LanguageWrapper.Get("UsernameExists", "ActionErrors"); }
			}
			/// <summary>
			/// This is the last text in this group. It is fetched the same way as the rest, with
			/// the "ActionErrors" sheet title.
			/// </summary>
			public static string CantLeaveMapInBattle {
				get { return LanguageWrapper.Get("CantLeaveMapInBattle", "ActionErrors"); }
			}
		}

		/// <summary>
		/// Fixed identifier strings for block kinds. Unlike the text groups, these are plain fields
		/// set by static initialisers and are never passed to LanguageWrapper, so switching
		/// language does not touch them. They are public, static and not readonly, so any code can
		/// assign a new value, and every later reader then sees that value.
		/// </summary>
		public class Blocks {
			/// <summary>
			/// The values mix casing styles, such as "ACACIA_LEAVES" here and "Allium" on the next
			/// field. Casing is part of the value, so an ordinal string comparison treats two
			/// spellings that differ only in case as different strings.
			/// </summary>
			public static string AcaciaLeaves = "ACACIA_LEAVES";

			public static string Allium = "Allium";

			public static string Asphalt = "Asphalt";

			public static string AzureBluet = "AzureBluet";

			public static string Bale = "BALE";

			public static string Bed = "BED";

			/// <summary>
			/// The field name and the value can differ in form; here BedRock maps to "BEDROCK".
			/// Code refers to the field name, while anything that compares or stores the value sees
			/// the string on the right.
			/// </summary>
			public static string BedRock = "BEDROCK";

			public static string BigBricks = "BigBricks";

			public static string BigStoneBricks = "BigStoneBricks";

			public static string BirchLeaves = "BIRCH_LEAVES";

			public static string BlackBricks = "BlackBricks";

			public static string BlackRock = "BLACK_ROCK";

			public static string BlueOrchid = "BlueOrchid";

			public static string BookShelf = "BOOKSHELF";

			/// <summary>
			/// The field name does not always predict the value. BrickBlock holds "BRICKS", so
			/// searching the code for the stored string will not find this field by its name.
			/// </summary>
			public static string BrickBlock = "BRICKS";

			public static string BronzePlate = "BronzePlate";

			public static string BrownMushroom = "BROWN_MUSHROOM";

			public static string Cactus = "CACTUS";

			public static string Carrot = "CARROT";

			/// <summary>
			/// The door entries for spruce, birch and jungle hold the same strings as the fields of
			/// the same names in Items. A bare value therefore does not tell which of the two
			/// groups it came from.
			/// </summary>
			public static string SpruceDoor = "SPRUCE_DOOR";

			public static string BirchDoor = "BIRCH_DOOR";

			public static string JungleDoor = "JUNGLE_DOOR";

			public static string Chest = "CHEST";

			public static string ChiseledSandstone = "CHISELED_SANDSTONE";

			public static string ChiseledStoneBrick = "CHISELED_STONE_BRICK";

			/// <summary>
			/// The monster egg variants each have their own value, formed from the base block's
			/// value plus "_MONSTER_EGG". Cobblestone is the exception, since its base value is
			/// "COBBLESTONE" while its egg value is "COBBLESTONE_MONSTER_EGG".
			/// </summary>
			public static string ChiseledStoneBrickMonsterEgg = "CHISELED_STONE_BRICK_MONSTER_EGG";

			public static string Clay = "CLAY";

			public static string Coal = "COAL";

			public static string CobbleStone = "COBBLESTONE";

			public static string CobblestoneMonsterEgg = "COBBLESTONE_MONSTER_EGG";

			public static string CrackedStoneBrick = "CRACKED_STONE_BRICK";

			public static string CrackedStoneBrickMonsterEgg = "CRACKED_STONE_BRICK_MONSTER_EGG";

			public static string Crops = "CROPS";

			public static string DalleRed = "DALLE_RED";

			public static string Dandelion = "Dandelion";

			public static string DarkBricks = "DarkBricks";

			public static string DarkOakLeaves = "DARK_OAK_LEAVES";

			public static string DeadBush = "DeadBush";

			public static string DecoratedStone = "DecoratedStone";

			/// <summary>
			/// The storage blocks for diamond, gold and iron use a "BLOCK_OF_" prefix in the value.
			/// DiamondOre, Gold and Iron hold the separate ore or material strings.
			/// </summary>
			public static string DiamondBlock = "BLOCK_OF_DIAMOND";

			public static string DiamondOre = "DIAMOND_ORE";

			public static string Dirt = "DIRT";

			public static string DirtRoad = "DirtRoad";

			public static string DirtWithGrassBlock = "DIRT_WITH_GRASS";

			public static string Dispenser = "DISPENSER";

			public static string DoubleSlab = "DOUBLE_SLAB";

			/// <summary>
			/// Emerald holds the same string, "EMERALD", as EmeraldBlock two fields below. Any
			/// comparison or lookup by value matches both fields.
			/// </summary>
			public static string Emerald = "EMERALD";

			public static string EmeraldBlock = "EMERALD";

			public static string ExtrudedBricks = "ExtrudedBricks";

			public static string Farmland = "FARMLAND";

			public static string Fern = "Fern";

			public static string Furnace = "FURNACE";

			/// <summary>
			/// The active furnace has its own value, separate from "FURNACE". Code that treats both
			/// states as one block has to check for both strings.
			/// </summary>
			public static string FurnaceActive = "FURNACE_ACTIVE";

			public static string Glass = "GLASS";

			public static string GlassPane = "GLASS_PANE";

			public static string GlowStone = "GLOW_STONE";

			public static string Gold = "GOLD";

			public static string GoldBlock = "BLOCK_OF_GOLD";

			public static string Grass = "GRASS";

			public static string Gravel = "GRAVEL";

			public static string Ice = "ICE";

			public static string InlaidBrick = "INLAID_BRICK";

			public static string InlaidMarble = "INLAID_MARBLE";

			public static string Iron = "IRON";

			public static string IronBars = "IRON_BARS";

			public static string IronBlock = "BLOCK_OF_IRON";

			public static string IronDoor = "IRON_DOOR";

			/// <summary>
			/// The open door states, such as "IRON_DOOR_OPEN" here and "WOODEN_DOOR_OPEN" later,
			/// are separate values from the closed ones, in the same way as the two furnace states.
			/// </summary>
			public static string IronDoorOpen = "IRON_DOOR_OPEN";

			public static string JukeBox = "JUKEBOX";

			public static string JungleLeaves = "JUNGLE_LEAVES";

			public static string Ladder = "LADDER";

			public static string LanternPumpkin = "LANTERN_PUMPKIN";

			public static string LapisBlock = "LAPISBLOCK";

			public static string LapisOre = "LAPISORE";

			public static string Lava = "LAVA";

			public static string LightGrayBricks = "LightGrayBricks";

			public static string MalachiteBlock = "MalachiteBlock";

			public static string Marble = "MARBLE";

			public static string MelonBlock = "MELON";

			public static string MelonStem = "MELON_STEM";

			public static string MetalContainer = "MetalContainer";

			public static string MossStone = "MOSSSTONE";

			/// <summary>
			/// Some variants add a digit to the value, such as "MOSSSTONE2" here and "OBSIDIAN2"
			/// later. Each of these is a separate string from its base value.
			/// </summary>
			public static string MossStone2 = "MOSSSTONE2";

			public static string MossyBrick = "MOSSY_BRICK";

			/// <summary>
			/// MossyStoneBrick holds the same value, "STONEBRICKMOSSY", as StoneBrickMossy further
			/// down. A value-based comparison cannot tell the two fields apart.
			/// </summary>
			public static string MossyStoneBrick = "STONEBRICKMOSSY";

			public static string MossyStoneBrickMonsterEgg = "MOSSY_STONE_BRICK_MONSTER_EGG";

			public static string MyceliumBlock = "MYCELIUM_BLOCK";

			public static string NetherBrick = "NETHER_BRICK";

			public static string NetherRack = "NETHERRACK";

			public static string NoteBlock = "NOTEBLOCK";

			/// <summary>
			/// Oak leaves use the bare value "LEAVES", while the other leaf kinds put their species
			/// before "_LEAVES". Code that builds or parses leaf values from species names has to
			/// treat oak separately.
			/// </summary>
			public static string OakLeaves = "LEAVES";

			public static string Obsidian = "OBSIDIAN";

			public static string Obsidian2 = "OBSIDIAN2";

			public static string Onyx = "Onyx";

			public static string OrangeTulip = "OrangeTulip";

			public static string OxeyeDaisy = "OxeyeDaisy";

			public static string PavingStone = "PAVING_STONE";

			public static string PinkTulip = "PinkTulip";

			public static string Poppy = "POPPY";

			public static string Portal = "PORTAL";

			public static string Potato = "POTATO";

			public static string Pumpkin = "PUMPKIN";

			public static string PumpkinStem = "PUMPKIN_STEM";

			public static string RedMushroom = "RED_MUSHROOM";

			public static string RedStoneOre = "REDSTONE_ORE";

			public static string RedTulip = "RedTulip";

			public static string ReliefStone = "ReliefStone";

			/// <summary>
			/// Rose maps to "FLOWER_ROSE". Most of the other flowers here use a Pascal-cased value
			/// equal to their field name, such as "Allium" or "BlueOrchid".
			/// </summary>
			public static string Rose = "FLOWER_ROSE";

			public static string Sand = "SAND";

			public static string SandStone = "SANDSTONE";

			public static string Slab = "SLAB";

			/// <summary>
			/// SmoothSandStone holds "PAVING_SANDSTONE", which shares its prefix with PavingStone
			/// rather than with the field name.
			/// </summary>
			public static string SmoothSandStone = "PAVING_SANDSTONE";

			public static string Snow = "SNOW";

			public static string SnowBlock = "SNOW_BLOCK";

			public static string SoulSand = "SOULDSAND";

			public static string Sponge = "SPONGE";

			public static string SpruceLeaves = "SPRUCE_LEAVES";

			public static string SteelPlate = "SteelPlate";

			/// <summary>
			/// The still and flowing liquids are separate values: "STILL_LAVA" against "LAVA", and
			/// "STILL_WATER" against "WATER".
			/// </summary>
			public static string StillLava = "STILL_LAVA";

			public static string StillWater = "STILL_WATER";

			public static string StoneBlock = "STONE";

			public static string StoneBrick = "STONE_BRICK";

			public static string StoneBrickMonsterEgg = "STONE_BRICK_MONSTER_EGG";

			/// <summary>
			/// Holds the same string as MossyStoneBrick above, so either field name yields an
			/// identical value.
			/// </summary>
			public static string StoneBrickMossy = "STONEBRICKMOSSY";

			public static string StoneMonsterEgg = "STONE_MONSTER_EGG";

			public static string StonePlate = "StonePlate";

			public static string StoneTile = "StoneTile";

			public static string StoneWork = "STONEWORK";

			public static string SugarCane = "SUGAR_CANE";

			public static string Tabling = "Tabling";

			public static string TallGrass = "TallGrass";

			public static string Tile = "TILE";

			public static string TntBlock = "TNT";

			public static string Torch = "TORCH";

			/// <summary>
			/// Plain fence has no species prefix, while the spruce, birch and jungle fences prefix
			/// their value. The fence gates further down follow the same naming scheme.
			/// </summary>
			public static string Fence = "FENCE";
			public static string SpruceFence = "SPRUCE_FENCE";
			public static string BirchFence = "BIRCH_FENCE";
			public static string JungleFence = "JUNGLE_FENCE";

			public static string Vines = "VINES_BLOCK";

			public static string Wallpaper = "WALLPAPER";

			public static string Water = "WATER";

			public static string WhiteTulip = "WhiteTulip";

			public static string WoodAcacia = "WOOD_ACACIA";

			public static string WoodAcaciaPlanks = "WOODEN_ACACIA_PLANKS";

			public static string WoodBirch = "WOOD_BIRCH";

			public static string WoodBirchPlanks = "WOODEN_BIRCH_PLANKS";

			public static string WoodDarkOak = "WOOD_DARK_OAK";

			public static string WoodDarkOakPlanks = "WOODEN_DARK_OAK_PLANKS";

			public static string WoodJungle = "WOOD_JUNGLE";

			public static string WoodJunglePlanks = "WOODEN_JUNGLE_PLANKS";

			public static string WoodOak = "WOOD_OAK";

			/// <summary>
			/// WoodOakPlanks holds the same string, "WOODEN_PLANKS", as WoodenPlanks below. Oak
			/// planks drop the species from the value, while the other plank kinds include it, as
			/// in "WOODEN_BIRCH_PLANKS".
			/// </summary>
			public static string WoodOakPlanks = "WOODEN_PLANKS";

			public static string WoodSpruce = "WOOD_SPRUCE";

			public static string WoodSprucePlanks = "WOODEN_SPRUCE_PLANKS";

			public static string WoodenDoor = "WOODEN_DOOR";

			public static string WoodenDoorOpen = "WOODEN_DOOR_OPEN";

			public static string WoodenPlanks = "WOODEN_PLANKS";

			/// <summary>
			/// Plain wool, "WOOL", is a separate value from the coloured variants that follow, each
			/// of which appends its colour after "WOOL_".
			/// </summary>
			public static string Wool = "WOOL";

			public static string WoolBlack = "WOOL_BLACK";

			public static string WoolBlue = "WOOL_BLUE";

			public static string WoolBrown = "WOOL_BROWN";

			public static string WoolCyan = "WOOL_CYAN";

			public static string WoolGreen = "WOOL_GREEN";

			public static string WoolGrey = "WOOL_GREY";

			public static string WoolLightBlue = "WOOL_LIGHT_BLUE";

			public static string WoolLightGrey = "WOOL_LIGHT_GREY";

			public static string WoolLime = "WOOL_LIME";

			public static string WoolMagenta = "WOOL_MAGENTA";

			public static string WoolOrange = "WOOL_ORANGE";

			public static string WoolPink = "WOOL_PINK";

			public static string WoolPurple = "WOOL_PURPLE";

			public static string WoolRed = "WOOL_RED";

			public static string WoolYellow = "WOOL_YELLOW";

			public static string WorkBench = "WORKBENCH";

			public static string TrapDoor = "TRAP_DOOR";

			public static string IronTrapDoor = "IRON_TRAP_DOOR";

			public static string FenceGate = "FENCE_GATE";
			public static string SpruceFenceGate = "SPRUCE_FENCE_GATE";
			public static string BirchFenceGate = "BIRCH_FENCE_GATE";
			public static string JungleFenceGate = "JUNGLE_FENCE_GATE";
		
			/// <summary>
			/// Oak wood stairs use "WOOD_STAIRS", while the other species prefix theirs, as in
			/// "SPRUCE_WOOD_STAIRS". StoneStairs holds "COBBLE_STONE_STAIRS", not a value built
			/// from its field name.
			/// </summary>
			public static string WoodStairs = "WOOD_STAIRS";

			public static string StoneStairs = "COBBLE_STONE_STAIRS";

			public static string BrickStairs = "BRICK_STAIRS";

			public static string NetherBrickStairs = "NETHER_BRICK_STAIRS";

			public static string StoneBrickStairs = "STONE_BRICK_STAIRS";

			public static string SandstoneStairs = "SANDSTONE_STAIRS";

			public static string SpruceWoodStairs = "SPRUCE_WOOD_STAIRS";

			public static string BirchWoodStairs = "BIRCH_WOOD_STAIRS";

			public static string JungleWoodStairs = "JUNGLE_WOOD_STAIRS";
		}

		/// <summary>
		/// Labels used across many screens, read from the "Common" sheet. Like most groups it is
		/// declared static, so it cannot be instantiated.
		/// </summary>
		public static class Common {
			public static string BackToGame {
				get { return LanguageWrapper.Get("BackToGame", "Common"); }
			}
			public static string ShowChat {
				get { return LanguageWrapper.Get("ShowChat", "Common"); }
			}
			public static string HideChat {
				get { return LanguageWrapper.Get("HideChat", "Common"); }
			}
			public static string ClearChat {
				get { return LanguageWrapper.Get("ClearChat", "Common"); }
			}
			public static string Connecting {
				get { return LanguageWrapper.Get("Connecting", "Common"); }
			}
			public static string CreativeMode {
				get { return LanguageWrapper.Get("CreativeMode", "Common"); }
			}
			/// <summary>
			/// Each one-word label here is a separate key on the "Common" sheet. Properties with
			/// the same name in other groups, such as Teleport, Coins or YouHave, request entries
			/// from different sheets.
			/// </summary>
			public static string Die {
				get { return LanguageWrapper.Get("Die", "Common"); }
			}
			public static string GameMode {
				get { return LanguageWrapper.Get("GameMode", "Common"); }
			}
			public static string Help {
				get { return LanguageWrapper.Get("Help", "Common"); }
			}
			public static string InviteFriends {
				get { return LanguageWrapper.Get("InviteFriends", "Common"); }
			}
			public static string Later {
				get { return LanguageWrapper.Get("Later", "Common"); }
			}
			public static string Map {
				get { return LanguageWrapper.Get("Map", "Common"); }
			}
			public static string No {
				get { return LanguageWrapper.Get("No", "Common"); }
			}
			public static string Options {
				get { return LanguageWrapper.Get("Options", "Common"); }
			}
			public static string Play {
				get { return LanguageWrapper.Get("Play", "Common"); }
			}
			public static string Players {
				get { return LanguageWrapper.Get("Players", "Common"); }
			}
			public static string PlayersList {
				get { return LanguageWrapper.Get("PlayersList", "Common"); }
			}
			public static string QuitToTitle {
				get { return LanguageWrapper.Get("QuitToTitle", "Common"); }
			}
			public static string Reconnect {
				get { return LanguageWrapper.Get("Reconnect", "Common"); }
			}
			public static string Refresh {
				get { return LanguageWrapper.Get("Refresh", "Common"); }
			}
			public static string Respawn {
				get { return LanguageWrapper.Get("Respawn", "Common"); }
			}
			public static string Respawning {
				get { return LanguageWrapper.Get("Respawning", "Common"); }
			}
			public static string ReviewGame {
				get { return LanguageWrapper.Get("ReviewGame", "Common"); }
			}
			public static string ReviewNow {
				get { return LanguageWrapper.Get("ReviewNow", "Common"); }
			}
			public static string Skin {
				get { return LanguageWrapper.Get("Skin", "Common"); }
			}
			public static string Start {
				get { return LanguageWrapper.Get("Start", "Common"); }
			}
			public static string SurvivalMode {
				get { return LanguageWrapper.Get("SurvivalMode", "Common"); }
			}
			public static string Teleport {
				get { return LanguageWrapper.Get("Teleport", "Common"); }
			}
			public static string Teleportation {
				get { return LanguageWrapper.Get("Teleportation", "Common"); }
			}
			/// <summary>
			/// Yes and No are independent lookups. Nothing pairs them, so a dialog that shows both
			/// reads each property on its own.
			/// </summary>
			public static string Yes {
				get { return LanguageWrapper.Get("Yes", "Common"); }
			}
			public static string You {
				get { return LanguageWrapper.Get("You", "Common"); }
			}
			public static string Name {
				get { return LanguageWrapper.Get("Name", "Common"); }
			}
			public static string Days {
				get { return LanguageWrapper.Get("Days", "Common"); }
			}
			public static string Price {
				get { return LanguageWrapper.Get("Price", "Common"); }
			}
			/// <summary>
			/// Messages.Coins and Store.Coins pass the same key "Coins" with their own sheet
			/// titles. The three calls differ only in their sheet argument.
			/// </summary>
			public static string Coins {
				get { return LanguageWrapper.Get("Coins", "Common"); }
			}
			public static string Done {
				get { return LanguageWrapper.Get("Done", "Common"); }
			}
			/// <summary>
			/// ChunkRent.YouHave passes the same key with the "ChunkRent" sheet. Reading
			/// Common.YouHave never returns that entry, because the sheet argument differs.
			/// </summary>
			public static string YouHave {
				get { return LanguageWrapper.Get("YouHave", "Common"); }
			}
		}

		/// <summary>
		/// Text for renting chunks, their expiry and the chunk list. Every property here passes the
		/// sheet title "ChunkRent".
		/// </summary>
		public static class ChunkRent {
			public static string Expiring {
				get { return LanguageWrapper.Get("Expiring", "ChunkRent"); }
			}
			/// <summary>
			/// The key spells "Autohide" with a lower-case h. Options.AutoHideMyChunks passes
			/// "AutoHideMyChunks" with the "Options" sheet instead, so both the key and the sheet
			/// differ between the two.
			/// </summary>
			public static string AutohideMyChunks {
				get { return LanguageWrapper.Get("AutohideMyChunks", "ChunkRent"); }
			}
			public static string ShowMyChunks {
				get { return LanguageWrapper.Get("ShowMyChunks", "ChunkRent"); }
			}
			public static string HideMyChunks {
				get { return LanguageWrapper.Get("HideMyChunks", "ChunkRent"); }
			}
			public static string Seconds {
				get { return LanguageWrapper.Get("Seconds", "ChunkRent"); }
			}
			public static string Unlimited {
				get { return LanguageWrapper.Get("Unlimited", "ChunkRent"); }
			}
			public static string Expired {
				get { return LanguageWrapper.Get("Expired", "ChunkRent"); }
			}
			public static string ChatExpired {
				get { return LanguageWrapper.Get("ChatExpired", "ChunkRent"); }
			}
			public static string ChatExpiring {
				get { return LanguageWrapper.Get("ChatExpiring", "ChunkRent"); }
			}
			public static string NotEnoughCoins {
				get { return LanguageWrapper.Get("NotEnoughCoins", "ChunkRent"); }
			}
			/// <summary>
			/// A separate entry from NotEnoughCoins. Nothing in this class checks the platform, so
			/// the caller decides which of the two to read.
			/// </summary>
			public static string NotEnoughCoinsIOS {
				get { return LanguageWrapper.Get("NotEnoughCoinsIOS", "ChunkRent"); }
			}
			public static string HighlightChunks {
				get { return LanguageWrapper.Get("HighlightChunks", "ChunkRent"); }
			}
			public static string ExpiredChunksDialog {
				get { return LanguageWrapper.Get("ExpiredChunksDialog", "ChunkRent"); }
			}
			public static string ChunksWillExpireSoonDialog {
				get { return LanguageWrapper.Get("ChunksWillExpireSoonDialog", "ChunkRent"); }
			}
			public static string ShowDirection {
				get { return LanguageWrapper.Get("ShowDirection", "ChunkRent"); }
			}
			public static string RentTimeExpired {
				get { return LanguageWrapper.Get("RentTimeExpired", "ChunkRent"); }
			}
			/// <summary>
			/// The one-day, many-day, under-an-hour and expired wordings are separate entries. This
			/// class does no time arithmetic or plural selection, so the caller picks the property
			/// that fits the remaining time.
			/// </summary>
			public static string RentTime1Day {
				get { return LanguageWrapper.Get("RentTime1Day", "ChunkRent"); }
			}
			public static string RentTimeManyDays {
				get { return LanguageWrapper.Get("RentTimeManyDays", "ChunkRent"); }
			}
			public static string RentTimeLessThanHour {
				get { return LanguageWrapper.Get("RentTimeLessThanHour", "ChunkRent"); }
			}
			public static string AmountOfDaysTitle {
				get { return LanguageWrapper.Get("AmountOfDaysTitle", "ChunkRent"); }
			}
			public static string RentFor {
				get { return LanguageWrapper.Get("RentFor", "ChunkRent"); }
			}
			public static string TeleportToChunk {
				get { return LanguageWrapper.Get("TeleportToChunk", "ChunkRent"); }
			}
			public static string ChunkList {
				get { return LanguageWrapper.Get("ChunkList", "ChunkRent"); }
			}
			public static string RentedChunksCount {
				get { return LanguageWrapper.Get("RentedChunksCount", "ChunkRent"); }
			}
			public static string TeleportToRentedChunkInfo {
				get { return LanguageWrapper.Get("TeleportToRentedChunkInfo", "ChunkRent"); }
			}
			public static string Rent {
				get { return LanguageWrapper.Get("Rent", "ChunkRent"); }
			}
			public static string RentAll {
				get { return LanguageWrapper.Get("RentAll", "ChunkRent"); }
			}
			/// <summary>
			/// The property is named Occupied but the key passed is "OccupiedChunk". The table
			/// entry has to match the key, not the property name.
			/// </summary>
			public static string Occupied {
				get { return LanguageWrapper.Get("OccupiedChunk", "ChunkRent"); }
			}
			public static string Selected {
				get { return LanguageWrapper.Get("Selected", "ChunkRent"); }
			}
			public static string SpawnChunk {
				get { return LanguageWrapper.Get("SpawnChunk", "ChunkRent"); }
			}
			public static string YourChunk {
				get { return LanguageWrapper.Get("YourChunk", "ChunkRent"); }
			}
			public static string Available {
				get { return LanguageWrapper.Get("Available", "ChunkRent"); }
			}
			public static string ChunksCount {
				get { return LanguageWrapper.Get("ChunksCount", "ChunkRent"); }
			}
			public static string ChunksPrice {
				get { return LanguageWrapper.Get("ChunksPrice", "ChunkRent"); }
			}
			/// <summary>
			/// Same key as Common.YouHave but requested from the "ChunkRent" sheet, so this reads a
			/// different entry.
			/// </summary>
			public static string YouHave {
				get { return LanguageWrapper.Get("YouHave", "ChunkRent"); }
			}
			public static string RentChunk {
				get { return LanguageWrapper.Get("RentChunk", "ChunkRent"); }
			}
			public static string ChunkRentals {
				get { return LanguageWrapper.Get("ChunkRentals", "ChunkRent"); }
			}
			public static string ShowAlert {
				get { return LanguageWrapper.Get("ShowAlert", "ChunkRent"); }
			}
			public static string RemoveExpiredChunks {
				get { return LanguageWrapper.Get("RemoveExpiredChunks", "ChunkRent"); }
			}
			public static string RemoveAllExpiredChunks {
				get { return LanguageWrapper.Get("RemoveAllExpiredChunks", "ChunkRent"); }
			}
			public static string CleanupExpired {
				get { return LanguageWrapper.Get("CleanupExpired", "ChunkRent"); }
			}
			/// <summary>
			/// CantChangeTitleExpiredChunk and CantRemoveNonExpiredChunk cover opposite expiry
			/// states. Each is an ordinary lookup, and no expiry check happens here.
			/// </summary>
			public static string CantChangeTitleExpiredChunk {
				get { return LanguageWrapper.Get("CantChangeTitleExpiredChunk", "ChunkRent"); }
			}
			public static string CantRemoveNonExpiredChunk {
				get { return LanguageWrapper.Get("CantRemoveNonExpiredChunk", "ChunkRent"); }
			}
			public static string SpawnZoneBuild {
				get { return LanguageWrapper.Get("SpawnZoneBuild", "ChunkRent"); }
			}
			public static string NotHaveRentedChunks {
				get { return LanguageWrapper.Get("NotHaveRentedChunks", "ChunkRent"); }
			}
			/// <summary>
			/// This is the last entry in this group. Like the rest, it is fetched fresh on each
			/// read with the "ChunkRent" sheet title.
			/// </summary>
			public static string RentChunkButtonClick {
				get { return LanguageWrapper.Get("RentChunkButtonClick", "ChunkRent"); }
			}
		}

		/// <summary>
		/// General, login and purchase error text from the "Errors" sheet. Like ActionErrors it is
		/// not declared static, though it only has static members.
		/// </summary>
		public class Errors {
			public static string BadWord {
				get { return LanguageWrapper.Get("BadWord", "Errors"); }
			}
			public static string EnterRoomFailed {
				get { return LanguageWrapper.Get("EnterRoomFailed", "Errors"); }
			}
			public static string Error {
				get { return LanguageWrapper.Get("Error", "Errors"); }
			}
			public static string ErrorConnection {
				get { return LanguageWrapper.Get("ErrorConnection", "Errors"); }
			}
			public static string ErrorConnectionLost {
				get { return LanguageWrapper.Get("ErrorConnectionLost", "Errors"); }
			}
			public static string ErrorLoginBadWord {
				get { return LanguageWrapper.Get("ErrorLoginBadWord", "Errors"); }
			}
			/// <summary>
			/// The entry is returned exactly as LanguageWrapper.Get gives it. No formatting
			/// arguments are applied in this class, so any placeholder filling happens in the
			/// caller.
			/// </summary>
			public static string ErrorLoginDeviceBannedFormat {
				get { return LanguageWrapper.Get("ErrorLoginDeviceBannedFormat", "Errors"); }
			}
			public static string ErrorLoginDeviceIdBlacklisted {
				get { return LanguageWrapper.Get("ErrorLoginDeviceIdBlacklisted", "Errors"); }
			}
			public static string ErrorLoginIpBannedFormat {
				get { return LanguageWrapper.Get("ErrorLoginIpBannedFormat", "Errors"); }
			}
			public static string ErrorLoginIpBlacklisted {
				get { return LanguageWrapper.Get("ErrorLoginIpBlacklisted", "Errors"); }
			}
			public static string ErrorLoginNameForbidden {
				get { return LanguageWrapper.Get("ErrorLoginNameForbidden", "Errors"); }
			}
			public static string ErrorLoginNicknameAlreadyInUse {
				get { return LanguageWrapper.Get("ErrorLoginNicknameAlreadyInUse", "Errors"); }
			}
			/// <summary>
			/// Each login failure has its own key, and no mapping from a login result to a property
			/// exists in this class.
			/// </summary>
			public static string ErrorLoginNullPlayerName {
				get { return LanguageWrapper.Get("ErrorLoginNullPlayerName", "Errors"); }
			}
			public static string ErrorLoginTooLong {
				get { return LanguageWrapper.Get("ErrorLoginTooLong", "Errors"); }
			}
			public static string ErrorLoginUnknownError {
				get { return LanguageWrapper.Get("ErrorLoginUnknownError", "Errors"); }
			}
			public static string InvalidChatMessage {
				get { return LanguageWrapper.Get("InvalidChatMessage", "Errors"); }
			}
			public static string TeleportInvalidCoordinates {
				get { return LanguageWrapper.Get("TeleportInvalidCoordinates", "Errors"); }
			}
			/// <summary>
			/// The store, server and general store errors, plus AlreadyPurchased, are separate
			/// keys. Choosing among them is left to the purchase code that reads them.
			/// </summary>
			public static string StorePurchaseError {
				get { return LanguageWrapper.Get("StorePurchaseError", "Errors"); }
			}
			public static string ServerPurchaseError {
				get { return LanguageWrapper.Get("ServerPurchaseError", "Errors"); }
			}
			public static string StoreError {
				get { return LanguageWrapper.Get("StoreError", "Errors"); }
			}
			public static string AlreadyPurchased {
				get { return LanguageWrapper.Get("AlreadyPurchased", "Errors"); }
			}
		}

		/// <summary>
		/// Four labels for the in-game chat, menu and inventory, all read from the "Game" sheet.
		/// </summary>
		public static class Game {
			public static string Chat {
				get { return LanguageWrapper.Get("Chat", "Game"); }
			}
			public static string GameMenu {
				get { return LanguageWrapper.Get("GameMenu", "Game"); }
			}
			public static string Inventory {
				get { return LanguageWrapper.Get("Inventory", "Game"); }
			}
			public static string Menu {
				get { return LanguageWrapper.Get("Menu", "Game"); }
			}
		}

		/// <summary>
		/// Identifier strings for items, listed without blank lines but otherwise like Blocks. They
		/// are non-readonly static fields and never pass through LanguageWrapper. Bed, Coal and the
		/// spruce, birch, jungle and iron doors hold the same values as the Blocks fields of the
		/// same names.
		/// </summary>
		public class Items {
			public static string Bed = "BED";
			public static string Bread = "BREAD";
			public static string BucketEmpty = "BUCKET_EMPTY";
			public static string BucketLava = "BUCKET_LAVA";
			public static string BucketMilk = "BUCKET_MILK";
			public static string BucketWater = "BUCKET_WATER";
			/// <summary>
			/// Items.Carrot holds "Carrot", while Blocks.Carrot holds "CARROT". The two strings
			/// differ only in case, so an ordinal comparison treats them as different.
			/// </summary>
			public static string Carrot = "Carrot";
			public static string SpruceDoor = "SPRUCE_DOOR";
			public static string Coal = "COAL";
			public static string CookedChiken = "COOKED_CHICKEN";
			public static string CookedPorkchop = "COOKED_PORKCHOP";
			/// <summary>
			/// CookedPotato, Potato and PoisonousPotato use Pascal-cased values. The cooked meats
			/// nearby use upper-case values, such as "COOKED_PORKCHOP".
			/// </summary>
			public static string CookedPotato = "CookedPotato";
			public static string DiamondAxe = "DIAMOND_AXE";
			public static string DiamondBoots = "DIAMOND_BOOTS";
			public static string DiamondChest = "DIAMOND_CHEST";
			public static string DiamondHelmet = "DIAMOND_HELMET";
			public static string DiamondHoe = "DIAMOND_HOE";
			public static string DiamondIngot = "DIAMOND_INGOT";
			public static string DiamondLegs = "DIAMOND_LEGS";
			public static string DiamondPickAxe = "DIAMOND_PICKAXE";
			public static string DiamondShovel = "DIAMOND_SHOVEL";
			public static string DiamondSword = "DIAMOND_SWORD";
			public static string Egg = "EGG";
			public static string Feather = "FEATHER";
			public static string GoldAxe = "GOLD_AXE";
			public static string GoldBoots = "GOLD_BOOTS";
			public static string GoldChest = "GOLD_CHEST";
			public static string GoldHelmet = "GOLD_HELMET";
			public static string GoldHoe = "GOLD_HOE";
			public static string GoldIngot = "GOLD_INGOT";
			public static string GoldLegs = "GOLD_LEGS";
			public static string GoldPickAxe = "GOLD_PICKAXE";
			public static string GoldShovel = "GOLD_SHOVEL";
			public static string GoldSword = "GOLD_SWORD";
			public static string IronAxe = "IRON_AXE";
			public static string IronBoots = "IRON_BOOTS";
			public static string IronChest = "IRON_CHEST";
			public static string IronDoor = "IRON_DOOR";
			public static string IronHelmet = "IRON_HELMET";
			public static string IronHoe = "IRON_HOE";
			public static string IronIngot = "IRON_INGOT";
			public static string IronLegs = "IRON_LEGS";
			public static string IronPickAxe = "IRON_PICKAXE";
			public static string IronShovel = "IRON_SHOVEL";
			public static string IronSword = "IRON_SWORD";
			public static string LapisLazuli = "LapisLazuli";
			public static string Leather = "LEATHER";
			public static string LeatherBoots = "LEATHER_BOOTS";
			public static string LeatherChest = "LEATHER_CHEST";
			public static string LeatherHelmet = "LEATHER_HELMET";
			public static string LeatherLegs = "LEATHER_LEGS";
			public static string Melon = "Melon";
			public static string MelonSeeds = "MELON_SEEDS";
			public static string PoisonousPotato = "PoisonousPotato";
			public static string Potato = "Potato";
			public static string PumpkinSeeds = "PUMPKIN_SEEDS";
			public static string RawBeef = "RAW_BEEF";
			public static string RawChiken = "RAW_CHICKEN";
			public static string RawPorkchop = "RAW_PORKCHOP";
			public static string RottenFlash = "ROTTEN_FLESH_ID";
			public static string Seeds = "SEEDS";
			public static string Shears = "SHEARS";
			public static string Silk = "Silk";
			public static string SpiderEye = "SpiderEye";
			public static string Steak = "STEAK";
			public static string Stick = "STICK";
			public static string StoneAxe = "STONE_AXE";
			public static string StoneHoe = "STONE_HOE";
			public static string StonePickAxe = "STONE_PICKAXE";
			public static string StoneShovel = "STONE_SHOVEL";
			public static string StoneSword = "STONE_SWORD";
			public static string Wheat = "WHEAT";
			public static string WoodAxe = "WOOD_AXE";
			/// <summary>
			/// WoodDoor holds "WOOD_DOOR", which differs from Blocks.WoodenDoor, "WOODEN_DOOR".
			/// This is unlike the spruce, birch and jungle doors, whose values match across the two
			/// groups.
			/// </summary>
			public static string WoodDoor = "WOOD_DOOR";
			public static string WoodHoe = "WOOD_HOE";
			public static string WoodPickAxe = "WOOD_PICKAXE";
			public static string WoodShovel = "WOOD_SHOVEL";
			public static string WoodSword = "WOOD_SWORD";
			public static string BirchDoor = "BIRCH_DOOR";
			public static string JungleDoor = "JUNGLE_DOOR";
			/// <summary>
			/// This value is an item identifier. Store.InsufficientTeleportScroll is a separate
			/// text lookup and does not use this string.
			/// </summary>
			public static string TeleportScroll = "TeleportScroll";
		}

		/// <summary>
		/// Main menu labels from the "MainMenu" sheet.
		/// </summary>
		public static class MainMenu {
			public static string Download {
				get { return LanguageWrapper.Get("Download", "MainMenu"); }
			}
			public static string ExitConfirmation {
				get { return LanguageWrapper.Get("ExitConfirmation", "MainMenu"); }
			}
			/// <summary>
			/// The property is named HelloUsername, but it passes the key "Greetings".
			/// Tutorial.Greetings passes the same key with the "Tutorial" sheet, so the two read
			/// different entries.
			/// </summary>
			public static string HelloUsername {
				get { return LanguageWrapper.Get("Greetings", "MainMenu"); }
			}
			public static string More {
				get { return LanguageWrapper.Get("More", "MainMenu"); }
			}
			public static string PlayingAsGuest {
				get { return LanguageWrapper.Get("PlayingAsGuest", "MainMenu"); }
			}
			public static string Quit {
				get { return LanguageWrapper.Get("Quit", "MainMenu"); }
			}
			public static string Rate {
				get { return LanguageWrapper.Get("Rate", "MainMenu"); }
			}
			/// <summary>
			/// Messages.UpdateAvailable passes the same key with the "Messages" sheet, and
			/// CriticalUpdateAvailable there is a further separate entry.
			/// </summary>
			public static string UpdateAvailable {
				get { return LanguageWrapper.Get("UpdateAvailable", "MainMenu"); }
			}
			public static string Version {
				get { return LanguageWrapper.Get("Version", "MainMenu"); }
			}
		}

		/// <summary>
		/// Dialog titles, prompts and notices from the "Messages" sheet. It is the largest text
		/// group and is declared non-static like ActionErrors and Errors.
		/// </summary>
		public class Messages {
			public static string DeferredPurchaseProcessed {
				get { return LanguageWrapper.Get("DeferredPurchaseProcessed", "Messages"); }
			}

			/// <summary>
			/// The getter is split over several lines, but it behaves exactly like the one-line
			/// getters. Layout differences across this group have no effect.
			/// </summary>
			public static string ApplicationCrashedWarning {
				get {
					return LanguageWrapper.Get("ApplicationCrashedWarning", "Messages");
				}
			}

			public static string ArrowDescription {
				get { return LanguageWrapper.Get("ArrowDescription", "Messages"); }
			}
			public static string ArrowTitle {
				get { return LanguageWrapper.Get("ArrowTitle", "Messages"); }
			}

			/// <summary>
			/// Titles and their bodies, such as RentedChunkTitle with RentedChunkMessage, are
			/// separate keys. A dialog that shows both makes two calls.
			/// </summary>
			public static string RentedChunkTitle {
				get {
					return LanguageWrapper.Get("RentedChunkTitle", "Messages");
				}
			}

			public static string RentedChunkMessage {
				get {
					return LanguageWrapper.Get("RentedChunkMessage", "Messages");
				}
			}

			public static string ConfirmChunksRent {
				get {
					return LanguageWrapper.Get("ConfirmChunksRent", "Messages");
				}
			}
			public static string CreativeModeDescription {
				get { return LanguageWrapper.Get("CreativeModeDescription", "Messages"); }
			}
			public static string CriticalUpdateAvailable {
				get { return LanguageWrapper.Get("CriticalUpdateAvailable", "Messages"); }
			}
			public static string EmailForFeedback {
				get { return LanguageWrapper.Get("EmailForFeedback", "Messages"); }
			}
			public static string EnterChunkTitle {
				get { return LanguageWrapper.Get("EnterChunkTitle", "Messages"); }
			}
			public static string EnglishOnly {
				get {
					return LanguageWrapper.Get("EnglishOnly", "Messages");
				}
			}
			public static string EnterMessage {
				get {
					return LanguageWrapper.Get("EnterMessage", "Messages");
				}
			}
			public static string EnterNameLabel {
				get {
					return LanguageWrapper.Get("EnterNameLabel", "Messages");
				}
			}
			public static string EnterNameMessage {
				get { return LanguageWrapper.Get("EnterNameMessage", "Messages"); }
			}
			public static string FacebookLogin {
				get { return LanguageWrapper.Get("FacebookLogin", "Messages"); }
			}
			public static string FacebookLoginNeeded {
				get { return LanguageWrapper.Get("FacebookLoginNeeded", "Messages"); }
			}
			public static string Goal {
				get { return LanguageWrapper.Get("Goal", "Messages"); }
			}
			public static string HitPlayerInSpawnZone {
				get { return LanguageWrapper.Get("HitPlayerInSpawnZone", "Messages"); }
			}
			/// <summary>
			/// InviteFriendsWithoutLoginMessage, RecordingVideoWithoutLoginMessage and
			/// ShareScreenshotWithoutLoginMessage are separate entries. No login state is checked
			/// in this class.
			/// </summary>
			public static string InviteFriendsWithoutLoginMessage {
				get { return LanguageWrapper.Get("InviteFriendsWithoutLoginMessage", "Messages"); }
			}
			public static string Login {
				get { return LanguageWrapper.Get("Login", "Messages"); }
			}
			public static string LoginAsFacebook {
				get { return LanguageWrapper.Get("LoginAsFacebook", "Messages"); }
			}
			public static string MemoryWarning {
				get {
					return LanguageWrapper.Get("MemoryWarning", "Messages");
				}
			}
			public static string NeverShown {
				get { return LanguageWrapper.Get("NeverShown", "Messages"); }
			}
			public static string PlayAsGuest {
				get { return LanguageWrapper.Get("PlayAsGuest", "Messages"); }
			}
			public static string PortalActivationFailed {
				get { return LanguageWrapper.Get("PortalActivationFailed", "Messages"); }
			}
			public static string PortalUse {
				get { return LanguageWrapper.Get("PortalUse", "Messages"); }
			}
			public static string ProblemReportTitle {
				get { return LanguageWrapper.Get("ProblemReportTitle", "Messages"); }
			}
			public static string RateUsMessage {
				get {
					return LanguageWrapper.Get("RateUsMessage", "Messages");
				}
			}
			public static string RecordVideo {
				get {
					return LanguageWrapper.Get("RecordVideo", "Messages");
				}
			}
			public static string RecordingVideoWithoutLoginMessage {
				get {
					return LanguageWrapper.Get("RecordingVideoWithoutLoginMessage", "Messages");
				}
			}
			public static string RedusingChunkLoadRadius {
				get { return LanguageWrapper.Get("RedusingChunkLoadRadius", "Messages"); }
			}
			public static string ReportTheProblem {
				get {
					return LanguageWrapper.Get("ReportTheProblem", "Messages");
				}
			}
			public static string RestorePosition {
				get { return LanguageWrapper.Get("RestorePosition", "Messages"); }
			}
			public static string ScreenshotName {
				get { return LanguageWrapper.Get("ScreenshotName", "Messages"); }
			}
			public static string SelectRentChunks {
				get {
					return LanguageWrapper.Get("SelectRentChunks", "Messages");
				}
			}
			public static string SelectSkin {
				get { return LanguageWrapper.Get("SelectSkin", "Messages"); }
			}
			public static string ShareScreenshot {
				get {
					return LanguageWrapper.Get("ShareScreenshot", "Messages");
				}
			}
			public static string ShareScreenshotWithoutLoginMessage {
				get { return LanguageWrapper.Get("ShareScreenshotWithoutLoginMessage", "Messages"); }
			}
			public static string Suicide {
				get { return LanguageWrapper.Get("Suicide", "Messages"); }
			}
			/// <summary>
			/// The deferred purchase notices come as IOSPurchaseDeferred,
			/// IOSDeferredPurchaseSucceeded and IOSDeferredPurchaseFailed, plus
			/// DeferredPurchaseProcessed at the top of this group, each under its own key.
			/// </summary>
			public static string IOSPurchaseDeferred {
				get { return LanguageWrapper.Get("IOSPurchaseDeferred", "Messages"); }
			}
			public static string IOSDeferredPurchaseSucceeded {
				get { return LanguageWrapper.Get("IOSDeferredPurchaseSucceeded", "Messages"); }
			}
			public static string IOSDeferredPurchaseFailed {
				get { return LanguageWrapper.Get("IOSDeferredPurchaseFailed", "Messages"); }
			}
			public static string SurvivalModeDescription {
				get { return LanguageWrapper.Get("SurvivalModeDescription", "Messages"); }
			}
			/// <summary>
			/// Common.Teleport passes the same key with the "Common" sheet. The two calls differ
			/// only by sheet.
			/// </summary>
			public static string Teleport {
				get { return LanguageWrapper.Get("Teleport", "Messages"); }
			}
			/// <summary>
			/// The property name adds a Teleport prefix, but the key passed is "EditCoordinates".
			/// The table has to hold that shorter key.
			/// </summary>
			public static string TeleportEditCoordinates {
				get { return LanguageWrapper.Get("EditCoordinates", "Messages"); }
			}
			public static string TeleportToPlayer {
				get { return LanguageWrapper.Get("TeleportToPlayer", "Messages"); }
			}
			public static string TeleportToPlayerInfo {
				get { return LanguageWrapper.Get("TeleportToPlayerInfo", "Messages"); }
			}
			/// <summary>
			/// RegularBonus and AmazonRegularBonus are separate keys. No store or platform check
			/// happens here, so the caller chooses between them.
			/// </summary>
			public static string RegularBonus {
				get {
					return LanguageWrapper.Get("RegularBonus", "Messages");
				}
			}
			public static string RegularBonusMessage {
				get {
					return LanguageWrapper.Get("RegularBonusMessage", "Messages");
				}
			}
			public static string AmazonRegularBonus {
				get { return LanguageWrapper.Get("AmazonRegularBonus", "Messages"); }
			}
			public static string FriendSuggestionBonus {
				get { return LanguageWrapper.Get("FriendSuggestionBonus", "Messages"); }
			}
			public static string FriendSuggestionBonusMessage {
				get { return LanguageWrapper.Get("FriendSuggestionBonusMessage", "Messages"); }
			}
			public static string FacebookRegistrationBonus {
				get { return LanguageWrapper.Get("FacebookRegistrationBonus", "Messages"); }
			}
			public static string FacebookRegistrationBonusMessage {
				get { return LanguageWrapper.Get("FacebookRegistrationBonusMessage", "Messages"); }
			}
			public static string UpdateAvailable {
				get { return LanguageWrapper.Get("UpdateAvailable", "Messages"); }
			}
			public static string Warning {
				get { return LanguageWrapper.Get("Warning", "Messages"); }
			}
			public static string YourMessage {
				get { return LanguageWrapper.Get("YourMessage", "Messages"); }
			}
			public static string YourPosition {
				get { return LanguageWrapper.Get("YourPosition", "Messages"); }
			}
			public static string AndGet {
				get { return LanguageWrapper.Get("AndGet", "Messages"); }
			}
			/// <summary>
			/// This is one of three Coins properties. The Common and Store groups request the same
			/// key from their own sheets.
			/// </summary>
			public static string Coins {
				get { return LanguageWrapper.Get("Coins", "Messages"); }
			}
			public static string Features {
				get { return LanguageWrapper.Get("Features", "Messages"); }
			}
			public static string ChunkExpirationNotification {
				get { return LanguageWrapper.Get("ChunkExpirationNotification", "Messages"); }
			}
			public static string SendReportWithoutEmail {
				get { return LanguageWrapper.Get("SendReportWithoutEmail", "Messages"); }
			}
			public static string SendReportWithIncorrectEmail {
				get { return LanguageWrapper.Get("SendReportWithIncorrectEmail", "Messages"); }
			}
			public static string BuildInSpawnRentChunksQuestion {
				get { return LanguageWrapper.Get("BuildInSpawnRentChunksQuestion", "Messages"); }
			}
			public static string LeftSpawnZoneMessage {
				get { return LanguageWrapper.Get("LeftSpawnZoneMessage", "Messages"); }
			}
			public static string GetPlanetCraft {
				get { return LanguageWrapper.Get("GetPlanetCraft", "Messages"); }
			}
			public static string GetPlanetOfCubes {
				get { return LanguageWrapper.Get("GetPlanetOfCubes", "Messages"); }
			}
			public static string ChangesRollback {
				get { return LanguageWrapper.Get("ChangesRollback", "Messages"); }
			}
			public static string ChangesRollbackMessage {
				get { return LanguageWrapper.Get("ChangesRollbackMessage", "Messages"); }
			}
			public static string RegularBonusNotification {
				get { return LanguageWrapper.Get("RegularBonusNotification", "Messages"); }
			}
			/// <summary>
			/// This is the last entry in the "Messages" group. Tutorial.TutorialTitle also reads
			/// from this sheet, even though it sits in another group.
			/// </summary>
			public static string ChunkExpiredNotification {
				get { return LanguageWrapper.Get("ChunkExpiredNotification", "Messages"); }
			}
		}

		/// <summary>
		/// Link labels for the help window. The group is named OnlineHelp, but every call passes
		/// the sheet title "OnlineHelpWindow", which shows that a group's name need not match its
		/// sheet.
		/// </summary>
		public static class OnlineHelp {
			public static string Facebook {
				get { return LanguageWrapper.Get("Facebook", "OnlineHelpWindow"); }
			}
			public static string Forum {
				get { return LanguageWrapper.Get("Forum", "OnlineHelpWindow"); }
			}
			public static string Support {
				get { return LanguageWrapper.Get("Support", "OnlineHelpWindow"); }
			}
			public static string Twitter {
				get { return LanguageWrapper.Get("Twitter", "OnlineHelpWindow"); }
			}
			public static string Updates {
				get { return LanguageWrapper.Get("Updates", "OnlineHelpWindow"); }
			}
			public static string Videos {
				get { return LanguageWrapper.Get("Videos", "OnlineHelpWindow"); }
			}
			public static string WebSite {
				get { return LanguageWrapper.Get("WebSite", "OnlineHelpWindow"); }
			}
			public static string Wiki {
				get { return LanguageWrapper.Get("Wiki", "OnlineHelpWindow"); }
			}
			public static string YouTube {
				get { return LanguageWrapper.Get("YouTube", "OnlineHelpWindow"); }
			}
		}

		/// <summary>
		/// Settings screen labels, all requested from the "Options" sheet.
		/// </summary>
		public static class Options {
			public static string AutoJump {
				get {
					return LanguageWrapper.Get("AutoJump", "Options");
				}
			}
			public static string ChunkLoadRadius {
				get {
					return LanguageWrapper.Get("ChunkLoadRadius", "Options");
				}
			}
			public static string ClassicTexture {
				get { return LanguageWrapper.Get("ClassicTexture", "Options"); }
			}
			public static string Controls {
				get { return LanguageWrapper.Get("Controls", "Options"); }
			}
			public static string CurrentTexturePack {
				get {
					return LanguageWrapper.Get("CurrentTexturePack", "Options");
				}
			}
			public static string DarkAreaBrightness {
				get { return LanguageWrapper.Get("DarkAreaBrightness", "Options"); }
			}
			public static string DisableNight {
				get { return LanguageWrapper.Get("DisableNight", "Options"); }
			}
			public static string EnableClouds {
				get { return LanguageWrapper.Get("EnableClouds", "Options"); }
			}
			public static string EnableSound {
				get { return LanguageWrapper.Get("EnableSound", "Options"); }
			}
			public static string Graphics {
				get { return LanguageWrapper.Get("Graphics", "Options"); }
			}
			public static string HideMovePad {
				get { return LanguageWrapper.Get("HideMovePad", "Options"); }
			}
			public static string InvertYAxis {
				get { return LanguageWrapper.Get("InvertYAxis", "Options"); }
			}
			public static string HorizontalMovement {
				get { return LanguageWrapper.Get("HorizontalMovement", "Options"); }
			}
			/// <summary>
			/// The key is "AutoHideMyChunks" with an upper-case H on the "Options" sheet.
			/// ChunkRent.AutohideMyChunks requests "AutohideMyChunks" from "ChunkRent", so both
			/// arguments differ.
			/// </summary>
			public static string AutoHideMyChunks {
				get { return LanguageWrapper.Get("AutoHideMyChunks", "Options"); }
			}
			public static string EnableAutoHighlightChunks {
				get { return LanguageWrapper.Get("EnableAutoHighlightChunks", "Options"); }
			}
			public static string MedievalTexture {
				get { return LanguageWrapper.Get("MedievalTexture", "Options"); }
			}
			public static string Profile {
				get { return LanguageWrapper.Get("Profile", "Options"); }
			}
			public static string SplitControls {
				get { return LanguageWrapper.Get("SplitControls", "Options"); }
			}
			public static string TexturePack {
				get { return LanguageWrapper.Get("TexturePack", "Options"); }
			}
			public static string TutorialEnabled {
				get { return LanguageWrapper.Get("TutorialEnabled", "Options"); }
			}
			public static string Username {
				get { return LanguageWrapper.Get("Username", "Options"); }
			}
			public static string EnableNotifications {
				get {
					return LanguageWrapper.Get("EnableNotifications", "Options");
				}
			}
		}

		/// <summary>
		/// Names of two effects, read from the "Potions" sheet.
		/// </summary>
		public static class Potions {
			public static string Hunger {
				get { return LanguageWrapper.Get("Hunger", "Potions"); }
			}
			public static string Poison {
				get { return LanguageWrapper.Get("Poison", "Potions"); }
			}
		}

		/// <summary>
		/// Survival screen labels from the "Survival" sheet. Survival.Suicide and Messages.Suicide
		/// pass the same key with different sheets.
		/// </summary>
		public static class Survival {
			public static string Armor {
				get { return LanguageWrapper.Get("Armor", "Survival"); }
			}
			public static string Chest {
				get { return LanguageWrapper.Get("Chest", "Survival"); }
			}
			public static string Craft {
				get { return LanguageWrapper.Get("Craft", "Survival"); }
			}
			public static string Furnace {
				get { return LanguageWrapper.Get("Furnace", "Survival"); }
			}
			public static string HitPlayer {
				get { return LanguageWrapper.Get("HitPlayer", "Survival"); }
			}
			public static string Suicide {
				get { return LanguageWrapper.Get("Suicide", "Survival"); }
			}
		}

		/// <summary>
		/// Tutorial step text. Most keys add a "Goal" suffix to the property name, such as Craft
		/// becoming "CraftGoal". UseWorkbench and GoalComplete pass their names unchanged.
		/// </summary>
		public static class Tutorial {
			/// <summary>
			/// This property requests "Tutorial" from the "Messages" sheet, not from "Tutorial"
			/// like the rest of this group. Changing the sheet to match its neighbours would
			/// request a different entry.
			/// </summary>
			public static string TutorialTitle {
				get {
					return LanguageWrapper.Get("Tutorial", "Messages");
				}
			}
			public static string Craft {
				get { return LanguageWrapper.Get("CraftGoal", "Tutorial"); }
			}
			public static string Dig {
				get { return LanguageWrapper.Get("DigGoal", "Tutorial"); }
			}
			public static string Finish {
				get { return LanguageWrapper.Get("FinishGoal", "Tutorial"); }
			}
			public static string GoalComplete {
				get { return LanguageWrapper.Get("GoalComplete", "Tutorial"); }
			}
			/// <summary>
			/// The key "Greetings" is also used by MainMenu.HelloUsername, but with the "MainMenu"
			/// sheet, so the two entries are read separately.
			/// </summary>
			public static string Greetings {
				get { return LanguageWrapper.Get("Greetings", "Tutorial"); }
			}
			public static string Jump {
				get { return LanguageWrapper.Get("JumpGoal", "Tutorial"); }
			}
			public static string Look {
				get { return LanguageWrapper.Get("LookGoal", "Tutorial"); }
			}
			public static string Mine {
				get { return LanguageWrapper.Get("MineGoal", "Tutorial"); }
			}
			public static string Move {
				get { return LanguageWrapper.Get("MoveGoal", "Tutorial"); }
			}
			public static string Put {
				get { return LanguageWrapper.Get("PutGoal", "Tutorial"); }
			}
			public static string UseWorkbench {
				get { return LanguageWrapper.Get("UseWorkbench", "Tutorial"); }
			}
		}

		/// <summary>
		/// Generic window button labels from the "Windows" sheet.
		/// </summary>
		public static class Windows {
			public static string Back {
				get { return LanguageWrapper.Get("Back", "Windows"); }
			}
			public static string Cancel {
				get { return LanguageWrapper.Get("Cancel", "Windows"); }
			}
			public static string Ok {
				get { return LanguageWrapper.Get("Ok", "Windows"); }
			}
			public static string Post {
				get { return LanguageWrapper.Get("Post", "Windows"); }
			}

			public static string Close {
				get { return LanguageWrapper.Get("Close", "Windows"); }
			}

			public static string EditMail {
				get { return LanguageWrapper.Get("EditMail", "Windows"); }
			}

			public static string Review {
				get { return LanguageWrapper.Get("Review", "Windows"); }
			}
		}

		/// <summary>
		/// Shop and purchase text from the "Store" sheet.
		/// </summary>
		public static class Store {
			public static string Coins {
				get { return LanguageWrapper.Get("Coins", "Store"); }
			}
			public static string RemoveAds {
				get { return LanguageWrapper.Get("RemoveAds", "Store"); }
			}
			public static string Buy {
				get { return LanguageWrapper.Get("Buy", "Store"); }
			}
			public static string Shop {
				get { return LanguageWrapper.Get("Shop", "Store"); }
			}
			public static string HowToGetBonus {
				get { return LanguageWrapper.Get("HowToGetBonus", "Store"); }
			}
			public static string LoginViaFacebook {
				get { return LanguageWrapper.Get("LoginViaFacebook", "Store"); }
			}
			public static string BuyCoins {
				get { return LanguageWrapper.Get("BuyCoins", "Store"); }
			}
			public static string InsufficientFunds {
				get { return LanguageWrapper.Get("InsufficientFunds", "Store"); }
			}
			/// <summary>
			/// The property is named Name, but it passes the key "Store". Common.Name is a
			/// different property with its own key on the "Common" sheet.
			/// </summary>
			public static string Name {
				get { return LanguageWrapper.Get("Store", "Store"); }
			}
			public static string BuySkinPack {
				get { return LanguageWrapper.Get("BuySkinPack", "Store"); }
			}
			public static string BonusAmount {
				get { return LanguageWrapper.Get("BonusAmount", "Store"); }
			}
			public static string RemoveAdsMessage {
				get { return LanguageWrapper.Get("RemoveAdsMessage", "Store"); }
			}
			public static string SkinPack {
				get { return LanguageWrapper.Get("SkinPack", "Store"); }
			}
			public static string NotEnoughInventorySpace {
				get { return LanguageWrapper.Get("NotEnoughInventorySpace", "Store"); }
			}
			/// <summary>
			/// This is the text for lacking the scroll. It holds no item identifier itself;
			/// Items.TeleportScroll is the item's value.
			/// </summary>
			public static string InsufficientTeleportScroll {
				get {
					return LanguageWrapper.Get("InsufficientTeleportScroll", "Store");
				}
			}
			public static string SaveAmount {
				get { return LanguageWrapper.Get("SaveAmount", "Store"); }
			}
			public static string GetCoins {
				get { return LanguageWrapper.Get("GetCoins", "Store"); }
			}
		}

		/// <summary>
		/// A single entry, the label for the default skin, read from the "Skins" sheet.
		/// </summary>
		public static class Skins {
			public static string Default {
				get { return LanguageWrapper.Get("Default", "Skins"); }
			}
		}

		/// <summary>
		/// Public and empty, and since the class has no instance state, an instance serves no
		/// purpose beyond existing.
		/// </summary>
		public LangResources() { }

		/// <summary>
		/// A general pass-through for keys that have no dedicated property above. The second
		/// argument is forwarded as the sheet title, in the same position the properties use.
		/// Callers must supply the exact key and sheet strings themselves, as nothing here checks
		/// them.
		/// </summary>
		public static string Get(string key, string sheetTitles) {
			return LanguageWrapper.Get(key, sheetTitles);
		}

		/// <summary>
		/// Forwards to Language.SwitchLanguage, not to LanguageWrapper. Because no property caches
		/// its result, each read after this call makes a new LanguageWrapper.Get call. Strings a
		/// caller has already stored, and the Blocks and Items fields, are not changed by it.
		/// </summary>
		public static void SwitchLanguage(string language) {
			Language.SwitchLanguage(language);
		}
	}
}
