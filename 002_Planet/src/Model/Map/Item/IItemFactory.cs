/*
 * Factory contract with one parameterless method per item kind, grouped by family: tools by
 * material, doors, raw materials, food, armour, seeds, buckets and a few others. Each return type
 * is the family's class, shared by every item in it; all five swords, for example, come back as
 * ItemSword.
 */
using Planet.Model.Map.Item.Data;

namespace Planet.Model.Map.Item
{
    public interface IItemFactory
    {
        ItemShears CreateShears();

        /// <summary>
        /// Each tool material gets the same five methods in the same order: sword, shovel, pickaxe,
        /// axe, hoe. There are five materials (wood, stone, iron, gold, diamond), and the method,
        /// not the return type, fixes the material.
        /// </summary>
        ItemSword CreateWoodSword();
        ItemShovel CreateWoodShovel();
        ItemPickaxe CreateWoodPickAxe();
        ItemAxe CreateWoodAxe();
        ItemHoe CreateWoodHoe();

        ItemSword CreateStoneSword();
        ItemShovel CreateStoneShovel();
        ItemPickaxe CreateStonePickAxe();
        ItemAxe CreateStoneAxe();
        ItemHoe CreateStoneHoe();

        ItemSword CreateIronSword();
        ItemShovel CreateIronShovel();
        ItemPickaxe CreateIronPickAxe();
        ItemAxe CreateIronAxe();
        ItemHoe CreateIronHoe();

        ItemSword CreateGoldSword();
        ItemShovel CreateGoldShovel();
        ItemPickaxe CreateGoldPickAxe();
        ItemAxe CreateGoldAxe();
        ItemHoe CreateGoldHoe();

        ItemSword CreateDiamondSword();
        ItemShovel CreateDiamondShovel();
        ItemPickaxe CreateDiamondPickAxe();
        ItemAxe CreateDiamondAxe();
        ItemHoe CreateDiamondHoe();

        /// <summary>
        /// ItemDoor is returned for five materials, which match the five DoorBlock methods in
        /// IBlockFactory.
        /// </summary>
        ItemDoor CreateWoodDoorItem();
        ItemDoor CreateIronDoorItem();
        ItemDoor CreateSpruceDoorItem();
        ItemDoor CreateBirchDoorItem();
        ItemDoor CreateJungleDoorItem();

        /// <summary>
        /// ItemRawMaterial covers the plain materials here: stick, the ingots, leather, wheat,
        /// feather, string, lapis lazuli and the teleport scroll.
        /// </summary>
        ItemRawMaterial CreateStick();

        ItemRawMaterial CreateIronIngot();
        ItemRawMaterial CreateGoldIngot();
        ItemRawMaterial CreateDiamondIngot();
        /// <summary>
        /// Coal has its own ItemCoal class, unlike the ingots beside it.
        /// </summary>
        ItemCoal CreateCoal();

        /// <summary>
        /// Most foods are ItemFood. The egg is ItemEgg and the carrot and potato are ItemSeedFood,
        /// while the cooked and poisonous potatoes stay plain ItemFood.
        /// </summary>
        ItemFood CreateRawBeef();
        ItemFood CreateRawPorkchop();
        ItemFood CreateRottenFlesh();
        ItemFood CreateSteak();
        ItemFood CreateCookedPorkchop();
        ItemEgg CreateEgg();
        ItemFood CreateBread();
        ItemFood CreateRawChicken();
        ItemFood CreateCookedChicken();
        ItemSeedFood CreateCarrot();
        ItemSeedFood CreatePotato();
        ItemFood CreateCookedPotato();
        ItemFood CreatePoisonousPotato();
        ItemFood CreateSpiderEye();
        ItemFood CreateMelon();

        /// <summary>
        /// Armour follows the tool pattern: four pieces per material (helmet, chest plate,
        /// leggings, boots), all ItemArmor, for leather, gold, iron and diamond.
        /// </summary>
        ItemArmor CreateLeatherHelmet();
        ItemArmor CreateLeatherChestPlate();
        ItemArmor CreateLeatherLeggins();
        ItemArmor CreateLeatherBoots();

        ItemArmor CreateGoldHelmet();
        ItemArmor CreateGoldChestPlate();
        ItemArmor CreateGoldLeggins();
        ItemArmor CreateGoldBoots();

        ItemArmor CreateIronHelmet();
        ItemArmor CreateIronChestPlate();
        ItemArmor CreateIronLeggins();
        ItemArmor CreateIronBoots();

        ItemArmor CreateDiamondHelmet();
        ItemArmor CreateDiamondChestPlate();
        ItemArmor CreateDiamondLeggins();
        ItemArmor CreateDiamondBoots();

        ItemRawMaterial CreateLeatherItem();

        /// <summary>
        /// CreateSeeds, CreatePumpkinSeeds and CreateMelonSeeds return ItemSeeds, while wheat is a
        /// raw material.
        /// </summary>
        ItemSeeds CreateSeeds();
        ItemRawMaterial CreateWheat();
        ItemSeeds CreatePumpkinSeeds();
        ItemSeeds CreateMelonSeeds();

        /// <summary>
        /// Empty, water and lava buckets share ItemBucket, so their contents do not show in the
        /// type; milk has its own ItemBucketMilk.
        /// </summary>
        ItemBucket CreateBucketEmpty();
        ItemBucket CreateBucketWater();
        ItemBucket CreateBucketLava();
        ItemBucketMilk CreateBucketMilk();

        ItemRawMaterial CreateFeather();
        ItemRawMaterial CreateString();
        ItemRawMaterial CreateLapisLazuli();

        ItemRawMaterial CreateTeleportScroll();
    }
}
