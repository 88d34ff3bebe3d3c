/*
 * Builds the game's item objects. Each Create method constructs a new instance with a fixed
 * numeric id and type-specific constructor arguments. It then configures the instance through a
 * fluent chain of setters for the LangResources.Items key name, the palette flag and the texture
 * name. The chain's result is cast back to the concrete type the method returns. The factory keeps
 * no state, so the methods can be called in any order and each call yields a separate object.
 * Every method except the five door methods sets the palette flag to true.
 */
using System.Linq.Expressions;
using Planet.Enums;
using Planet.Model.Map.Item.Data;
using Planet.Tools;

namespace Planet.Model.Map.Item
{
	/// <summary>
	/// Implements IItemFactory without fields. Because of that, one instance can be shared by all
	/// callers, and repeated calls to the same method never hand back the same object.
	/// </summary>
	internal class ItemFactory:IItemFactory
	{
		/// <summary>
		/// There is nothing to initialize, since the class declares no fields.
		/// </summary>
		public ItemFactory()
		{
		}

#region ItemTools
		/// <summary>
		/// Shears are built from an id alone; unlike the tools below, no ToolMaterial is passed.
		/// The cast turns the value returned by the last setter back into ItemShears, and it throws
		/// InvalidCastException at run time if that value is of another type.
		/// </summary>
		public ItemShears CreateShears ()
		{
			return (ItemShears) new ItemShears (359)
				.SetKeyName (LangResources.Items.Shears)
				.SetDontAddToPalette (true)
				.SetTextureName ("shears")
				;
		}

		/// <summary>
		/// Each material tier repeats the same five tool kinds with its own ids and ToolMaterial.
		/// The ids are not consecutive: the wood hoe uses 290 while the other wood tools use 268 to
		/// 271. An id therefore cannot be inferred from its neighbours; read each one from the
		/// code.
		/// </summary>
		public ItemSword CreateWoodSword ()
		{
			// Only the constructor arguments fix the id and material. The setters add names and
			// flags, so a tool's material is decided on this line and nowhere else in the factory.
			return (ItemSword) new ItemSword (268, ToolMaterial.Wood)
				.SetKeyName (LangResources.Items.WoodSword)
				.SetDontAddToPalette (true)
				.SetTextureName ("wood_sword")
				;
		}

		public ItemShovel CreateWoodShovel ()
		{
			return (ItemShovel) new ItemShovel (269, ToolMaterial.Wood)
				.SetKeyName (LangResources.Items.WoodShovel)
				.SetDontAddToPalette (true)
				.SetTextureName ("wood_shovel")
				;
		}

		public ItemPickaxe CreateWoodPickAxe ()
		{
			return (ItemPickaxe) new ItemPickaxe (270, ToolMaterial.Wood)
				.SetKeyName (LangResources.Items.WoodPickAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("wood_pickaxe")
				;
		}

		public ItemAxe CreateWoodAxe ()
		{
			return (ItemAxe) new ItemAxe (271, ToolMaterial.Wood)
				.SetKeyName (LangResources.Items.WoodAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("wood_axe")
				;
		}

		public ItemHoe CreateWoodHoe ()
		{
			return (ItemHoe) new ItemHoe (290, ToolMaterial.Wood)
				.SetKeyName (LangResources.Items.WoodHoe)
				.SetDontAddToPalette (true)
				.SetTextureName ("wood_hoe")
				;
		}

		/// <summary>
		/// Stone tools follow the wood pattern with ToolMaterial.Stone, using ids 272 to 275 plus
		/// 291 for the hoe.
		/// </summary>
		public  ItemSword CreateStoneSword ()
		{
			return (ItemSword) new ItemSword (272, ToolMaterial.Stone)
				.SetKeyName (LangResources.Items.StoneSword)
				.SetDontAddToPalette (true)
				.SetTextureName ("stone_sword")
				;
		}

		public ItemShovel CreateStoneShovel ()
		{
			return (ItemShovel) new ItemShovel (273,  ToolMaterial.Stone)
				.SetKeyName (LangResources.Items.StoneShovel)
				.SetDontAddToPalette (true)
				.SetTextureName ("stone_shovel")
				;
		}

		public  ItemPickaxe CreateStonePickAxe ()
		{
			return (ItemPickaxe) new ItemPickaxe (274,  ToolMaterial.Stone)
				.SetKeyName (LangResources.Items.StonePickAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("stone_pickaxe")
				;
		}

		public  ItemAxe CreateStoneAxe ()
		{
			return (ItemAxe) new ItemAxe (275, ToolMaterial.Stone)
				.SetKeyName (LangResources.Items.StoneAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("stone_axe")
				;
		}

		public  ItemHoe CreateStoneHoe ()
		{
			return (ItemHoe) new ItemHoe (291, ToolMaterial.Stone)
				.SetKeyName (LangResources.Items.StoneHoe)
				.SetDontAddToPalette (true)
				.SetTextureName ("stone_hoe")
				;
		}

		/// <summary>
		/// Iron ids are 267, 256, 257, 258 and 292. The shovel, pickaxe and axe ids are lower than
		/// their wood and stone counterparts, so method order here does not follow id order.
		/// </summary>
		public ItemSword CreateIronSword ()
		{
			return (ItemSword) new ItemSword (267, ToolMaterial.Iron)
				.SetKeyName (LangResources.Items.IronSword)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_sword")
				;
		}

		public ItemShovel CreateIronShovel ()
		{
			return (ItemShovel) new ItemShovel (256, ToolMaterial.Iron)
				.SetKeyName (LangResources.Items.IronShovel)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_shovel")
				;
		}

		public ItemPickaxe CreateIronPickAxe ()
		{
			return (ItemPickaxe) new ItemPickaxe (257, ToolMaterial.Iron)
				.SetKeyName (LangResources.Items.IronPickAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_pickaxe")
				;
		}

		public ItemAxe CreateIronAxe()
		{
			return (ItemAxe) new ItemAxe(258, ToolMaterial.Iron)
				.SetKeyName (LangResources.Items.IronAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_axe")
				;
		}

		public ItemHoe CreateIronHoe ()
		{
			return (ItemHoe) new ItemHoe (292, ToolMaterial.Iron)
				.SetKeyName (LangResources.Items.IronHoe)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_hoe")
				;
		}

		/// <summary>
		/// Gold tools use 283 to 286, and 294 for the hoe. That hoe id is higher than the 293 of
		/// the diamond hoe defined later in this region.
		/// </summary>
		public ItemSword CreateGoldSword ()
		{
			return (ItemSword) new ItemSword(283, ToolMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldSword)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_sword")
				;
		}

		public ItemShovel CreateGoldShovel ()
		{
			return (ItemShovel) new ItemShovel(284,  ToolMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldShovel)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_shovel")
				;
		}

		public ItemPickaxe CreateGoldPickAxe ()
		{
			return (ItemPickaxe) new ItemPickaxe(285, ToolMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldPickAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_pickaxe")
				;
		}

		public ItemAxe CreateGoldAxe ()
		{
			return (ItemAxe) new ItemAxe(286, ToolMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_axe")
				;
		}

		public ItemHoe CreateGoldHoe ()
		{
			return (ItemHoe) new ItemHoe (294, ToolMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldHoe)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_hoe")
				;
		}

		public ItemSword CreateDiamondSword ()
		{
			return (ItemSword) new ItemSword(276, ToolMaterial.Emerald)
				.SetKeyName (LangResources.Items.DiamondSword)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_sword")
				;
		}

		public ItemShovel CreateDiamondShovel ()
		{
			return (ItemShovel) new ItemShovel(277, ToolMaterial.Emerald)
				.SetKeyName (LangResources.Items.DiamondShovel)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_shovel")
				;
		}

		public ItemPickaxe CreateDiamondPickAxe ()
		{
			return (ItemPickaxe) new ItemPickaxe(278, ToolMaterial.Emerald)
				.SetKeyName (LangResources.Items.DiamondPickAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_pickaxe")
				;
		}

		public ItemAxe CreateDiamondAxe ()
		{
			return (ItemAxe) new ItemAxe(279, ToolMaterial.Emerald)
				.SetKeyName (LangResources.Items.DiamondAxe)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_axe")
				;
		}

		public ItemHoe CreateDiamondHoe ()
		{
			return (ItemHoe) new ItemHoe(293, ToolMaterial.Emerald)
				.SetKeyName (LangResources.Items.DiamondHoe)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_hoe")
				;
		}
#endregion

#region ItemBlocks
		/// <summary>
		/// Door items never call SetDontAddToPalette, so the flag keeps whatever value the item
		/// base gives it. Their texture names also carry an "_item" suffix.
		/// </summary>
		public ItemDoor CreateWoodDoorItem ()
		{
			return (ItemDoor) new ItemDoor(324)
				.SetKeyName (LangResources.Items.WoodDoor)
				.SetTextureName ("wooddoor_item")
				;
		}

		/// <summary>
		/// Doors take no material argument; the iron door differs from the wood door only by id
		/// (330 against 324), key and texture.
		/// </summary>
		public ItemDoor CreateIronDoorItem ()
		{
			return (ItemDoor) new ItemDoor(330)
				.SetKeyName (LangResources.Items.IronDoor)
				.SetTextureName ("irondoor_item")
				;
		}

		/// <summary>
		/// The birch, jungle and spruce doors use 428, 429 and 427. The spruce method, defined
		/// last, has the lowest of the three.
		/// </summary>
		public ItemDoor CreateBirchDoorItem ()
		{
			return (ItemDoor) new ItemDoor(428)
				.SetKeyName (LangResources.Items.BirchDoor)
				.SetTextureName ("birchdoor_item")
				;
		}

		public ItemDoor CreateJungleDoorItem ()
		{
			return (ItemDoor) new ItemDoor(429)
				.SetKeyName (LangResources.Items.JungleDoor)
				.SetTextureName ("jungledoor_item")
				;
		}

		public ItemDoor CreateSpruceDoorItem ()
		{
			return (ItemDoor) new ItemDoor(427)
				.SetKeyName (LangResources.Items.SpruceDoor)
				.SetTextureName ("sprucedoor_item");
		}
#endregion

#region RawMaterials

		/// <summary>
		/// Raw materials are plain ItemRawMaterial instances, told apart only by id, key name and
		/// texture.
		/// </summary>
		public ItemRawMaterial CreateStick()
		{
			return (ItemRawMaterial) new ItemRawMaterial(280)
				.SetKeyName (LangResources.Items.Stick)
				.SetDontAddToPalette (true)
				.SetTextureName ("stick")
				;
		}

		public ItemRawMaterial CreateIronIngot ()
		{
			return (ItemRawMaterial) new ItemRawMaterial(265)
				.SetKeyName (LangResources.Items.IronIngot)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_ingot")
				;
		}

		public ItemRawMaterial CreateGoldIngot ()
		{
			return (ItemRawMaterial) new ItemRawMaterial(266)
				.SetKeyName (LangResources.Items.GoldIngot)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_ingot")
				;
		}

		/// <summary>
		/// The diamond ingot's 264 is below the iron ingot's 265 and the gold ingot's 266, although
		/// it is defined after them.
		/// </summary>
		public ItemRawMaterial CreateDiamondIngot ()
		{
			return (ItemRawMaterial) new ItemRawMaterial(264)
				.SetKeyName (LangResources.Items.DiamondIngot)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_ingot")
				;
		}

		public ItemRawMaterial CreateLapisLazuli ()
		{
			return (ItemRawMaterial) new ItemRawMaterial(351)
				.SetKeyName (LangResources.Items.LapisLazuli)
				.SetDontAddToPalette (true)
				.SetTextureName ("lapis_lazuli")
				;
		}

		/// <summary>
		/// Coal gets its own ItemCoal type but is built and configured exactly like the raw
		/// materials above: an id and the same three setters.
		/// </summary>
		public ItemCoal CreateCoal ()
		{
			return (ItemCoal) new ItemCoal(263)
				.SetKeyName (LangResources.Items.Coal)
				.SetDontAddToPalette (true)
				.SetTextureName ("coal")
				;
		}
#endregion

#region Food
		/// <summary>
		/// Food constructors take an id, an int, a float and a bool. Raw beef and raw porkchop pass
		/// identical values (3, 0.3f, true), as do steak and cooked porkchop (8, 0.8f, true). Each
		/// pair differs only in id, key and texture.
		/// </summary>
		public ItemFood  CreateRawBeef ()
		{
			return (ItemFood) new ItemFood(363,  3, 0.3f, true)
				.SetKeyName (LangResources.Items.RawBeef)
				.SetDontAddToPalette (true)
				.SetTextureName ("raw_beef")
				;
		}

		public ItemFood  CreateRawPorkchop()
		{
			return (ItemFood) new ItemFood(319, 3, 0.3f, true)
				.SetKeyName (LangResources.Items.RawPorkchop)
				.SetDontAddToPalette (true)
				.SetTextureName ("raw_porkchop")
				;
		}

		/// <summary>
		/// SetPotionEffect is chained first, directly on the new ItemFood, so its return value must
		/// still accept SetKeyName. It passes Potion.Hunger's Id with 30, 0 and 0.8f. The key name
		/// RotteFlash is used as it stands.
		/// </summary>
		public ItemFood CreateRottenFlesh()
		{
			return (ItemFood) new ItemFood (367, 4, 0.1f, true)
				.SetPotionEffect (Planet.Tools.Potion.Potion.Hunger.Id, 30, 0, 0.8f)
				.SetKeyName (LangResources.Items.RottenFlash)
				.SetDontAddToPalette (true)
				.SetTextureName ("rotten_flesh")
				;
		}

		/// <summary>
		/// Steak's id 364 sits right after raw beef's 363.
		/// </summary>
		public ItemFood CreateSteak()
		{
			return (ItemFood) new ItemFood(364, 8, 0.8f, true)
				.SetKeyName (LangResources.Items.Steak)
				.SetDontAddToPalette (true)
				.SetTextureName ("steak")
				;
		}

		public ItemFood CreateCookedPorkchop()
		{
			return (ItemFood) new ItemFood(320, 8, 0.8f, true)
				.SetKeyName (LangResources.Items.CookedPorkchop)
				.SetDontAddToPalette (true)
				.SetTextureName ("cooked_porkchop")
				;
		}

		/// <summary>
		/// Egg uses its own ItemEgg type and, unlike the ItemFood entries, takes no values beyond
		/// the id.
		/// </summary>
		public ItemEgg CreateEgg()
		{
			return (ItemEgg) new ItemEgg(344)
				.SetKeyName (LangResources.Items.Egg)
				.SetDontAddToPalette (true)
				.SetTextureName ("egg")
				;
		}



		/// <summary>
		/// Bread passes false as the last argument, as do cooked potato, poisonous potato, spider
		/// eye and melon. All the meat foods in this region pass true.
		/// </summary>
		public ItemFood CreateBread()
		{
			return (ItemFood) new ItemFood(297, 5, 0.6f, false)
				.SetKeyName (LangResources.Items.Bread)
				.SetDontAddToPalette (true)
				.SetTextureName ("bread")
				;
		}

		/// <summary>
		/// Raw chicken reuses Hunger with the same 30 and 0 as rotten flesh and differs only in the
		/// final float, 0.3f against 0.8f.
		/// </summary>
		public ItemFood CreateRawChicken()
		{
			return (ItemFood) new ItemFood(365, 2, 0.3f, true)
				.SetPotionEffect (Planet.Tools.Potion.Potion.Hunger.Id, 30, 0, 0.3f)
				.SetKeyName (LangResources.Items.RawChiken)
				.SetDontAddToPalette (true)
				.SetTextureName ("raw_chicken")
				;
		}

		/// <summary>
		/// The values 6 and 0.6f match cooked potato; only the final bool differs, true here and
		/// false there.
		/// </summary>
		public ItemFood CreateCookedChicken()
		{
			return (ItemFood) new ItemFood(366, 6, 0.6f, true)
				.SetKeyName (LangResources.Items.CookedChiken)
				.SetDontAddToPalette (true)
				.SetTextureName ("cooked_chicken")
				;
		}

		/// <summary>
		/// Carrot and potato are ItemSeedFood. Its constructor takes a second int (141 for carrot,
		/// 142 for potato) ahead of the int and float that ItemFood also receives, and it has no
		/// bool.
		/// </summary>
		public ItemSeedFood CreateCarrot()
		{
			return (ItemSeedFood) new ItemSeedFood(356, 141, 4, 0.6f)
				.SetKeyName (LangResources.Items.Carrot)
				.SetDontAddToPalette (true)
				.SetTextureName ("carrot_item")
				;
		}

		public ItemSeedFood CreatePotato()
		{
			return (ItemSeedFood) new ItemSeedFood(391, 142, 1, 0.3f)
				.SetKeyName (LangResources.Items.Potato)
				.SetDontAddToPalette (true)
				.SetTextureName ("potato_item")
				;
		}

		/// <summary>
		/// Cooked potato is a plain ItemFood, so only the raw potato carries the extra int.
		/// </summary>
		public ItemFood CreateCookedPotato()
		{
			return (ItemFood) new ItemFood(393, 6, 0.6f, false)
				.SetKeyName (LangResources.Items.CookedPotato)
				.SetDontAddToPalette (true)
				.SetTextureName ("cooked_potato")
				;
		}

		/// <summary>
		/// Poisonous potato and spider eye both apply Potion.Poison.Id with 5 and 0, and differ in
		/// the last float.
		/// </summary>
		public ItemFood CreatePoisonousPotato()
		{
			return (ItemFood) new ItemFood(394, 2, 0.3f, false)
				.SetPotionEffect (Planet.Tools.Potion.Potion.Poison.Id, 5, 0, 0.6f)
				.SetKeyName (LangResources.Items.PoisonousPotato)
				.SetDontAddToPalette (true)
				.SetTextureName ("poisonous_potato")
				;
		}

		/// <summary>
		/// Passes 1.0f as the last SetPotionEffect argument, the largest of the four effect calls
		/// in this factory.
		/// </summary>
		public ItemFood CreateSpiderEye()
		{
			return (ItemFood) new ItemFood(375, 2, 0.8f, false)
				.SetPotionEffect (Planet.Tools.Potion.Potion.Poison.Id, 5, 0, 1.0f)
				.SetKeyName (LangResources.Items.SpiderEye)
				.SetDontAddToPalette (true)
				.SetTextureName ("spider_eye")
				;
		}

		public ItemFood CreateMelon ()
		{
			return (ItemFood) new ItemFood(360, 2, 0.3f, false)
				.SetKeyName (string.Empty)
				.SetDontAddToPalette (true)
				.SetTextureName ("melon_seeds")
				;
		}
#endregion

#region Armor
		/// <summary>
		/// Armor constructors take an id, an ArmorType and an ArmorMaterial. Each material gets
		/// four pieces in Helmet, ChestPlate, Leggins, Boots order; for leather the ids run 298 to
		/// 301 in that order.
		/// </summary>
		public ItemArmor CreateLeatherHelmet ()
		{
			return (ItemArmor) new ItemArmor(298, ArmorType.Helmet, ArmorMaterial.Leather)
				.SetKeyName (LangResources.Items.LeatherHelmet)
				.SetDontAddToPalette (true)
				.SetTextureName ("leather_helmet")
				;
		}
		public ItemArmor CreateLeatherChestPlate ()
		{
			return (ItemArmor) new ItemArmor(299, ArmorType.ChestPlate, ArmorMaterial.Leather)
				.SetKeyName (LangResources.Items.LeatherChest)
				.SetDontAddToPalette (true)
				.SetTextureName ("leather_chest_plate")
				;
		}
		public ItemArmor CreateLeatherLeggins ()
		{
			return (ItemArmor) new ItemArmor(300, ArmorType.Leggins, ArmorMaterial.Leather)
				.SetKeyName (LangResources.Items.LeatherLegs)
				.SetDontAddToPalette (true)
				.SetTextureName ("leather_leggins")
				;
		}
		public ItemArmor CreateLeatherBoots ()
		{
			return (ItemArmor) new ItemArmor(301, ArmorType.Boots, ArmorMaterial.Leather)
				.SetKeyName (LangResources.Items.LeatherBoots)
				.SetDontAddToPalette (true)
				.SetTextureName ("leather_boots")
				;
		}
		/// <summary>
		/// Gold armor uses 314 to 317, yet it is defined before iron (306 to 309) and diamond (310
		/// to 313), so id order does not follow method order.
		/// </summary>
		public ItemArmor CreateGoldHelmet ()
		{
			return (ItemArmor) new ItemArmor(314, ArmorType.Helmet, ArmorMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldHelmet)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_helmet")
				;
		}
		public ItemArmor CreateGoldChestPlate ()
		{
			return (ItemArmor) new ItemArmor(315, ArmorType.ChestPlate, ArmorMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldChest)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_chest_plate")
				;
		}
		public ItemArmor CreateGoldLeggins ()
		{
			return (ItemArmor) new ItemArmor(316, ArmorType.Leggins, ArmorMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldLegs)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_leggins")
				;
		}
		public ItemArmor CreateGoldBoots ()
		{
			return (ItemArmor) new ItemArmor(317, ArmorType.Boots, ArmorMaterial.Gold)
				.SetKeyName (LangResources.Items.GoldBoots)
				.SetDontAddToPalette (true)
				.SetTextureName ("gold_boots")
				;
		}
		public ItemArmor CreateIronHelmet ()
		{
			return (ItemArmor) new ItemArmor(306, ArmorType.Helmet, ArmorMaterial.Iron)
				.SetKeyName (LangResources.Items.IronHelmet)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_helmet")
				;
		}
		public ItemArmor CreateIronChestPlate ()
		{
			return (ItemArmor) new ItemArmor(307, ArmorType.ChestPlate, ArmorMaterial.Iron)
				.SetKeyName (LangResources.Items.IronChest)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_chest_plate")
				;
		}
		public ItemArmor CreateIronLeggins ()
		{
			return (ItemArmor) new ItemArmor(308, ArmorType.Leggins, ArmorMaterial.Iron)
				.SetKeyName (LangResources.Items.IronLegs)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_leggins")
				;
		}
		public ItemArmor CreateIronBoots ()
		{
			return (ItemArmor) new ItemArmor(309, ArmorType.Boots, ArmorMaterial.Iron)
				.SetKeyName (LangResources.Items.IronBoots)
				.SetDontAddToPalette (true)
				.SetTextureName ("iron_boots")
				;
		}
		public ItemArmor CreateDiamondHelmet ()
		{
			return (ItemArmor) new ItemArmor(310, ArmorType.Helmet, ArmorMaterial.Diamond)
				.SetKeyName (LangResources.Items.DiamondHelmet)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_helmet")
				;
		}
		public ItemArmor CreateDiamondChestPlate ()
		{
			return (ItemArmor) new ItemArmor(311, ArmorType.ChestPlate, ArmorMaterial.Diamond)
				.SetKeyName (LangResources.Items.DiamondChest)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_chest_plate")
				;
		}
		public ItemArmor CreateDiamondLeggins ()
		{
			return (ItemArmor) new ItemArmor(312, ArmorType.Leggins, ArmorMaterial.Diamond)
				.SetKeyName (LangResources.Items.DiamondLegs)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_leggins")
				;
		}
		public ItemArmor CreateDiamondBoots ()
		{
			return (ItemArmor) new ItemArmor(313, ArmorType.Boots, ArmorMaterial.Diamond)
				.SetKeyName (LangResources.Items.DiamondBoots)
				.SetDontAddToPalette (true)
				.SetTextureName ("diamond_boots")
				;
		}
#endregion

#region MobItems
		/// <summary>
		/// Leather sits in its own region but is still a plain ItemRawMaterial built from id 334
		/// alone.
		/// </summary>
		public ItemRawMaterial CreateLeatherItem ()
		{
			return (ItemRawMaterial) new ItemRawMaterial (334)
				.SetKeyName (LangResources.Items.Leather)
				.SetDontAddToPalette (true)
				.SetTextureName ("leather")
				;
		}
		#endregion

#region Seeds
		/// <summary>
		/// ItemSeeds, like ItemSeedFood, takes a second int after the id: 59 here, 104 for pumpkin
		/// seeds and 105 for melon seeds.
		/// </summary>
		public ItemSeeds CreateSeeds()
		{
			return (ItemSeeds) new ItemSeeds (295, 59)
				.SetKeyName (LangResources.Items.Seeds)
				.SetDontAddToPalette (true)
				.SetTextureName ("seeds")
				;
		}

		/// <summary>
		/// Wheat sits in the seeds region but is an ItemRawMaterial built from the id only.
		/// </summary>
		public ItemRawMaterial CreateWheat()
		{
			return (ItemRawMaterial) new ItemRawMaterial(296)
				.SetKeyName (LangResources.Items.Wheat)
				.SetDontAddToPalette (true)
				.SetTextureName ("wheat")
				;
		}

		/// <summary>
		/// Pumpkin and melon seeds have adjacent ids, 361 and 362, and adjacent second arguments,
		/// 104 and 105.
		/// </summary>
		public ItemSeeds CreatePumpkinSeeds()
		{
			return (ItemSeeds) new ItemSeeds(361, 104)
				.SetKeyName (LangResources.Items.PumpkinSeeds)
				.SetDontAddToPalette (true)
				.SetTextureName ("pumpkin_seeds")
				;
		}

		public ItemSeeds CreateMelonSeeds()
		{
			return (ItemSeeds) new ItemSeeds(362, 105)
				.SetKeyName (LangResources.Items.MelonSeeds)
				.SetDontAddToPalette (true)
				.SetTextureName ("melon_seeds")
				;
		}
#endregion

#region Bucket
		/// <summary>
		/// ItemBucket takes a second int: 0 for the empty bucket, 8 for water and 10 for lava. The
		/// empty bucket is the only one passing zero.
		/// </summary>
		public ItemBucket CreateBucketEmpty()
		{
			return (ItemBucket) new ItemBucket(325, 0)
				.SetKeyName(LangResources.Items.BucketEmpty)
				.SetDontAddToPalette (true)
				.SetTextureName ("bucket")
				;
		}

		public ItemBucket  CreateBucketWater()
		{
			return (ItemBucket) new ItemBucket(326, 8)
				.SetKeyName(LangResources.Items.BucketWater)
				.SetDontAddToPalette (true)
				.SetTextureName ("water_bucket")
				;
		}

		public ItemBucket  CreateBucketLava()
		{
			return (ItemBucket) new ItemBucket(327, 10)
				.SetKeyName(LangResources.Items.BucketLava)
				.SetDontAddToPalette (true)
				.SetTextureName ("lava_bucket")
				;
		}

		/// <summary>
		/// The milk bucket uses ItemBucketMilk and takes only an id, unlike the three ItemBucket
		/// entries above.
		/// </summary>
		public ItemBucketMilk  CreateBucketMilk()
		{
			return (ItemBucketMilk) new ItemBucketMilk(335)
				.SetKeyName(LangResources.Items.BucketMilk)
				.SetDontAddToPalette (true)
				.SetTextureName ("milk_bucket")
				;
		}
#endregion

		/// <summary>
		/// Feather, string and the teleport scroll sit outside any region, and all three are
		/// ItemRawMaterial.
		/// </summary>
		public ItemRawMaterial CreateFeather()
		{
			return (ItemRawMaterial) new ItemRawMaterial(288)
				.SetKeyName(LangResources.Items.Feather)
				.SetDontAddToPalette (true)
				.SetTextureName ("feather")
				;
		}

		/// <summary>
		/// The method is named CreateString and uses the texture "string", but the key name comes
		/// from LangResources.Items.Silk.
		/// </summary>
		public ItemRawMaterial CreateString()
		{
			return (ItemRawMaterial) new ItemRawMaterial(287)
				.SetKeyName(LangResources.Items.Silk)
				.SetDontAddToPalette (true)
				.SetTextureName ("string")
				;
		}

		/// <summary>
		/// The teleport scroll's id 6000 is far above every other id in this factory, all of which
		/// stay below 430.
		/// </summary>
		public ItemRawMaterial CreateTeleportScroll()
		{
			return (ItemRawMaterial) new ItemRawMaterial(6000)
				.SetKeyName(LangResources.Items.TeleportScroll)
				.SetDontAddToPalette (true)
				.SetTextureName ("teleport_scroll")
				;
		}
	}
}
