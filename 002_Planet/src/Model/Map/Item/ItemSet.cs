/*
 * Builds a table of every item, indexed by item id, plus lists of item ids grouped by category,
 * and keeps item names in step with the current localization. The constructor subscribes to
 * localization changes and runs Init. Init first turns blocks from the block set into items, using
 * slab, fence, fence-gate and stairs item types for a fixed set of block ids and plain block items
 * for the rest. It then adds the items created by the factory. The category lists are filled only
 * after Init finishes, so they describe the completed table. Palette visibility follows the
 * protocol settings' ValidBlockTypes.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Service.Localization;
using Planet.Tools;

namespace Planet.Model.Map.Item
{
	public class ItemSet : IItemSet
	{
		[NotNull]
		private readonly IBlockSet _blockSet;
		[NotNull]
		private readonly ISetupProtocolSettings _setupProtocolSettings;
		[NotNull]
		private readonly IItemFactory _itemFactory;
		/// <summary>
		/// Sized short.MaxValue (32767), so an item id is used directly as the index, and empty
		/// slots stay null.
		/// </summary>
		[NotNull]
		private readonly Item[] _items = new Item[short.MaxValue];
		/// <summary>
		/// Filled once in the constructor after Init, so an item stored in _items later would not
		/// show up here.
		/// </summary>
		[NotNull]
		private readonly Dictionary<ItemCategory, List<int>> _itemsByCategories = new Dictionary<ItemCategory, List<int>>();

		public ItemSet(IItemFactory itemFactory, IBlockSet blockSet, ILocalizationService localizationService, ISetupProtocolSettings setupProtocolSettings)
		{
			_itemFactory = itemFactory;
			_blockSet = blockSet;
			_setupProtocolSettings = setupProtocolSettings;
			// The handler re-localizes every stored item each time the localization changes.
			localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;

			Init();

			// Every enum value gets a list, even an empty one, so the category lookup in the loop
			// below always finds its key.
			foreach (ItemCategory itemCategory in Enum.GetValues(typeof(ItemCategory)))
				_itemsByCategories.Add(itemCategory, new List<int>());
			// Slots are scanned in index order, so the ids in each category list come out in
			// ascending order.
			for (var i = 0; i < _items.Length; i++)
			{
				Item item = _items[i];
				if (item != null)
					_itemsByCategories[item.ItemCategory].Add(item.Id);
			}
		}

		[CanBeNull]
		public Item this[int id]
		{
			get
			{
				// A negative id or an id of 32767 or more returns null without logging. An
				// in-range slot that is empty also returns null, but it logs an error first.
				if (id >= 0 && id < _items.Length)
				{
					if (_items[id] == null)
					{
						Logger.LogError(Logger.LogComponents.Errors, "null ID " + id);
						return null;
					}
					return _items[id];
				}
				return null;
			}
		}

		[CanBeNull]
		public Item this[string name]
		{
			get
			{
				// Scans all 32767 slots and returns the first item whose Name matches. If two
				// items share a name, the one with the lower id shadows the other.
				for (var i = 0; i < _items.Length; i++)
					if (_items[i] != null && _items[i].Name == name)
						return _items[i];
				Logger.LogWarning("Unknown tool name: ", name);
				return null;
			}
		}

		public Item[] Items
		{
			// Returns the backing array itself, not a copy, so a write by a caller changes the
			// set.
			get { return _items; }
		}

		public Dictionary<ItemCategory, List<int>> ItemsByCategories
		{
			get { return _itemsByCategories; }
		}

		/// <summary>
		/// The hand-registered ids are filled first so the generic block loop below skips them. The
		/// two slab entries also pass a second block id (44 with 43, 126 with 125).
		/// </summary>
		private void AddBlockSet()
		{
			_items[44] = new ItemSlab(44, 43, _blockSet)
				.SetKeyName(_blockSet[44].GetName());
			_items[85] = new ItemFence(85, _blockSet)
				.SetKeyName(_blockSet[85].GetName());
			_items[188] = new ItemFence(188, _blockSet)
				.SetKeyName(_blockSet[188].GetName());
			_items[189] = new ItemFence(189, _blockSet)
				.SetKeyName(_blockSet[189].GetName());
			_items[190] = new ItemFence(190, _blockSet)
				.SetKeyName(_blockSet[190].GetName());
			_items[107] = new ItemFenceGate(107, _blockSet)
				.SetKeyName(_blockSet[107].GetName());
			_items[183] = new ItemFenceGate(183, _blockSet)
				.SetKeyName(_blockSet[183].GetName());
			_items[184] = new ItemFenceGate(184, _blockSet)
				.SetKeyName(_blockSet[184].GetName());
			_items[185] = new ItemFenceGate(185, _blockSet)
				.SetKeyName(_blockSet[185].GetName());
			_items[53] = new ItemStairs(53, _blockSet)
				.SetKeyName(_blockSet[53].GetName());
			_items[67] = new ItemStairs(67, _blockSet)
				.SetKeyName(_blockSet[67].GetName());
			_items[108] = new ItemStairs(108, _blockSet)
				.SetKeyName(_blockSet[108].GetName());
			_items[114] = new ItemStairs(114, _blockSet)
				.SetKeyName(_blockSet[114].GetName());
			_items[109] = new ItemStairs(109, _blockSet)
				.SetKeyName(_blockSet[109].GetName());
			_items[128] = new ItemStairs(128, _blockSet)
				.SetKeyName(_blockSet[128].GetName());
			_items[134] = new ItemStairs(134, _blockSet)
				.SetKeyName(_blockSet[134].GetName());
			_items[135] = new ItemStairs(135, _blockSet)
				.SetKeyName(_blockSet[135].GetName());
			_items[136] = new ItemStairs(136, _blockSet)
				.SetKeyName(_blockSet[136].GetName());
			_items[126] = new ItemSlab(126, 125, _blockSet)
				.SetKeyName(_blockSet[126].GetName());

			// Every other non-null block gets a plain ItemBlock named after the block, but only if
			// its slot is still empty and the block is not flagged DontAddToPalette.
			for (var i = 0; i < _blockSet.BlocksCount; i++)
			{
				Block.Block block = _blockSet[i];
				if (block == null)
					continue;
				if (_items[block.Id] == null && !block.DontAddToPalette)
					_items[block.Id] = new ItemBlock(block.Id, _blockSet).SetKeyName(block.GetName());
			}

			// Recomputes the palette flag of every item stored so far from its array index. For
			// example, if ValidBlockTypes lacks 85, the fence item at 85 is hidden.
			for (var i = 0; i < _items.Length; i++)
			{
				if (_items[i] != null)
					_items[i].SetDontAddToPalette(!_setupProtocolSettings.ValidBlockTypes.Contains(i));
			}
		}

		/// <summary>
		/// A null item is ignored, and an id that is already taken throws
		/// InvalidOperationException. The texture is registered in the block set's atlas and the
		/// item is localized before it is stored. Here the palette check uses item.BlockId rather
		/// than the slot index, and it can only hide an item, never show it.
		/// </summary>
		private void AddItem([NotNull] Item item)
		{
			if (item == null)
				return;
			if (_items[item.Id] != null)
				throw new InvalidOperationException("There is already such item id in the set. ID: " + item.Id);
			item.RegisterTexture(_blockSet.AtlasResources);
			item.UpdateLocalization();
			_items[item.Id] = item;

			if (!_setupProtocolSettings.ValidBlockTypes.Contains(item.BlockId))
				_items[item.Id].SetDontAddToPalette(true);
		}

		/// <summary>
		/// Order matters. AddBlockSet must run first because its last loop resets the palette flags
		/// of everything stored up to that point, while items added afterwards keep the flag
		/// AddItem gives them. A factory item whose id matches a slot filled from the block set
		/// makes AddItem throw.
		/// </summary>
		private void Init()
		{
			AddBlockSet();
			AddItem(_itemFactory.CreateShears());

			AddItem(_itemFactory.CreateWoodSword());
			AddItem(_itemFactory.CreateWoodShovel());
			AddItem(_itemFactory.CreateWoodPickAxe());
			AddItem(_itemFactory.CreateWoodAxe());
			AddItem(_itemFactory.CreateWoodHoe());

			AddItem(_itemFactory.CreateStoneSword());
			AddItem(_itemFactory.CreateStoneShovel());
			AddItem(_itemFactory.CreateStonePickAxe());
			AddItem(_itemFactory.CreateStoneAxe());
			AddItem(_itemFactory.CreateStoneHoe());

			AddItem(_itemFactory.CreateIronSword());
			AddItem(_itemFactory.CreateIronShovel());
			AddItem(_itemFactory.CreateIronPickAxe());
			AddItem(_itemFactory.CreateIronAxe());
			AddItem(_itemFactory.CreateIronHoe());

			AddItem(_itemFactory.CreateGoldSword());
			AddItem(_itemFactory.CreateGoldShovel());
			AddItem(_itemFactory.CreateGoldPickAxe());
			AddItem(_itemFactory.CreateGoldAxe());
			AddItem(_itemFactory.CreateGoldHoe());

			AddItem(_itemFactory.CreateDiamondSword());
			AddItem(_itemFactory.CreateDiamondShovel());
			AddItem(_itemFactory.CreateDiamondPickAxe());
			AddItem(_itemFactory.CreateDiamondAxe());
			AddItem(_itemFactory.CreateDiamondHoe());

			AddItem(_itemFactory.CreateWoodDoorItem());
			AddItem(_itemFactory.CreateIronDoorItem());
			AddItem(_itemFactory.CreateSpruceDoorItem());
			AddItem(_itemFactory.CreateBirchDoorItem());
			AddItem(_itemFactory.CreateJungleDoorItem());

			AddItem(_itemFactory.CreateStick());
			AddItem(_itemFactory.CreateIronIngot());
			AddItem(_itemFactory.CreateGoldIngot());
			AddItem(_itemFactory.CreateDiamondIngot());
			AddItem(_itemFactory.CreateCoal());
			AddItem(_itemFactory.CreateRawBeef());
			AddItem(_itemFactory.CreateRawPorkchop());
			AddItem(_itemFactory.CreateRottenFlesh());
			AddItem(_itemFactory.CreateSteak());
			AddItem(_itemFactory.CreateCookedPorkchop());
			AddItem(_itemFactory.CreateEgg());
			AddItem(_itemFactory.CreateBread());
			AddItem(_itemFactory.CreateRawChicken());
			AddItem(_itemFactory.CreateCookedChicken());
			AddItem(_itemFactory.CreateCarrot());
			AddItem(_itemFactory.CreatePotato());
			AddItem(_itemFactory.CreateCookedPotato());
			AddItem(_itemFactory.CreatePoisonousPotato());
			AddItem(_itemFactory.CreateSpiderEye());
			AddItem(_itemFactory.CreateMelon());

			AddItem(_itemFactory.CreateLeatherHelmet());
			AddItem(_itemFactory.CreateLeatherChestPlate());
			AddItem(_itemFactory.CreateLeatherLeggins());
			AddItem(_itemFactory.CreateLeatherBoots());

			AddItem(_itemFactory.CreateGoldHelmet());
			AddItem(_itemFactory.CreateGoldChestPlate());
			AddItem(_itemFactory.CreateGoldLeggins());
			AddItem(_itemFactory.CreateGoldBoots());

			AddItem(_itemFactory.CreateIronHelmet());
			AddItem(_itemFactory.CreateIronChestPlate());
			AddItem(_itemFactory.CreateIronLeggins());
			AddItem(_itemFactory.CreateIronBoots());

			AddItem(_itemFactory.CreateDiamondHelmet());
			AddItem(_itemFactory.CreateDiamondChestPlate());
			AddItem(_itemFactory.CreateDiamondLeggins());
			AddItem(_itemFactory.CreateDiamondBoots());

			AddItem(_itemFactory.CreateLeatherItem());
			AddItem(_itemFactory.CreateSeeds());
			AddItem(_itemFactory.CreateWheat());
			AddItem(_itemFactory.CreatePumpkinSeeds());
			AddItem(_itemFactory.CreateMelonSeeds());
			AddItem(_itemFactory.CreateBucketEmpty());
			AddItem(_itemFactory.CreateBucketWater());
			AddItem(_itemFactory.CreateBucketLava());
			AddItem(_itemFactory.CreateBucketMilk());
			AddItem(_itemFactory.CreateFeather());
			AddItem(_itemFactory.CreateString());
			AddItem(_itemFactory.CreateLapisLazuli());
			AddItem(_itemFactory.CreateTeleportScroll());
		}

		private void LocalizationServiceOnLocalizationChanged()
		{
			UpdateLocalization();
		}

		private void UpdateLocalization()
		{
			// Empty slots are skipped; every stored item, whether built from a block or by the
			// factory, is re-localized.
			for (var i = 0; i < _items.Length; i++)
			{
				var item = _items[i];
				if (item == null)
					continue;
				item.UpdateLocalization();
			}
		}
	}
}
