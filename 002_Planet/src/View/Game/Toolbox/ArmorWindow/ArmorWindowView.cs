/*
 * Builds the toolbox's armor window, which holds an inventory palette, four armor slot buttons and
 * a 3D player preview. The constructor creates the slot buttons from ArmorIcons' sprite list and
 * hooks up their clicks. Initialize stores the inventory size, then waits for the first Background
 * change before laying everything out. Refresh and SetArmor push armor stacks to both the slot
 * buttons and the preview, and ClearArmorIcon empties both. Clicks on filled slots come out
 * through IconClicked, and InterfaceInitialized fires once the layout is done.
 */
using System;
using Assets.Scripts.View.Game.Toolbox.ArmorWindow.Components;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Entity;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Player.View.Game.Toolbox.ArmorWindow.Components;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.ArmorWindow
{
	internal class ArmorWindowView : PaletteToolboxWindowView, IArmorWindowView
	{
		/// <summary>
		/// Gives the slot buttons indices 36, 37, 38 and 39 for sprite positions 0 to 3.
		/// </summary>
		private const int FirstArmorSlotIndex = 36;

		[Specify("BackgroundInner/Icons", CreateIfMissing = true)]
		private ArmorIcons _armorIcons;

		[Specify("BackgroundInner/PlayerIcon", CreateIfMissing = true)]
		private ArmorPlayerIcon _playerIcon;

		private int _maxInventorySize;

		public ArmorWindowView(
			[Resource(ResourcesPaths.ArmorWindowResourcePath, ScenePath = ScenePaths.ToolboxPath)] TestableGameObject obj,
			IUIRootInheritor uiRoot,
			IHotbarView hotbarView,
			IToolButtonFactory toolButtonFactory,
			IAtlasResources atlasResources,
			IWeaponModelFactory weaponModelFactory)
			: base(obj, uiRoot, hotbarView, toolButtonFactory)
		{
			Condition = item => true;

			// Creates one button per sprite, in sprite order. ArmorIcons.Initialize then maps
			// button i to (ArmorType)i.
			var tbs = new IIconToolButton[_armorIcons.ToolButtonIconSprites.Length];

			for (var i = 0; i < _armorIcons.ToolButtonIconSprites.Length; i++)
			{
				var sprite = _armorIcons.ToolButtonIconSprites[i];

				tbs[i] = toolButtonFactory.CreateToolButton<IIconToolButton>(
					null, i.ToString(), i + FirstArmorSlotIndex);
				tbs[i].SetIconSprite(sprite);
			}

			_armorIcons.Initialize(tbs);
			_armorIcons.IconClicked += ArmorIconsOnIconClicked;

			_playerIcon.SetAtlasResources(atlasResources);
			_playerIcon.SetWeaponModelFactory(weaponModelFactory);
		}

		public event Action<IToolButton> IconClicked;
		public event Action InterfaceInitialized;

		public void ClearArmorIcon(ArmorType armorType)
		{
			_playerIcon.RemoveArmor(armorType);
			_armorIcons.ClearIcon(armorType);
		}

		/// <summary>
		/// Must be called before the Background first changes, because the layout that change
		/// triggers reads _maxInventorySize.
		/// </summary>
		public void Initialize(int maxInventorySize, Couple<Texture2D, Vector2> couple)
		{
			_maxInventorySize = maxInventorySize;
			UpdatePlayerSkin(couple);

			Background.onChange += BackgroundOnChange;
		}

		public void Refresh(
			ItemStack currentItem,
			ItemStack[] armorContents,
			InventorySlot[] inventoryArmorContents)
		{
			// Index i of armorContents is the slot for (ArmorType)i, and a null entry empties both
			// the slot button and the preview for that type. A non-null stack must hold an
			// ItemArmor, or the cast throws InvalidCastException.
			for (var i = 0; i < armorContents.Length; i++)
			{
				var armorStack = armorContents[i];

				if (armorStack == null)
				{
					var armorType = (ArmorType) i;
					ClearArmorIcon(armorType);
					continue;
				}

				var armor = (ItemArmor) armorStack.Item;
				var type = armor.Type;

				// Stacks whose item id is 86 go through the ItemStack overload instead of the
				// type-and-material one, here and in SetArmor.
				if (armorStack.Item.Id == 86)
				{
					_playerIcon.WearArmor(armorStack);
				}
				else
				{
					_playerIcon.WearArmor(type, armor.Material.Type);
				}
				_armorIcons.SetArmor(armorStack, type);
			}
			// Refreshes the palette after the armor slots, using the separate inventory slot
			// array.
			Palette.Refresh(inventoryArmorContents);
		}

		public void SetArmor(ItemStack itemStack)
		{
			var armorType = ((ItemArmor) itemStack.Item).Type;
			
			if (itemStack.Item.Id == 86)
			{
				_playerIcon.WearArmor(itemStack);
			}
			else
			{
				_playerIcon.WearArmor(armorType, ((ItemArmor) itemStack.Item).Material.Type);
			}
			_armorIcons.SetArmor(itemStack, armorType);
		}

		public void SetItemGameObject(ItemStack currentItem)
		{
			_playerIcon.SetItemGameObject(currentItem);
		}

		public void UpdatePlayerSkin(Couple<Texture2D, Vector2> couple)
		{
			_playerIcon.SetSkin(couple.First, couple.Second);
		}

		public override void Show()
		{
			base.Show();
			_playerIcon.SetAnimationState(true);
		}

		private void ArmorIconsOnIconClicked(IToolButton toolButton)
		{
			// Empty slots raise nothing, so listeners only see clicks on worn armor.
			if (toolButton.ItemStack == null)
			{
				return;
			}
			OnIconClicked(toolButton);
		}

		protected override void UpdateLocalization()
		{
			Label.text = LangResources.Survival.Armor;
		}

		private void BackgroundOnChange()
		{
			// Required to prevent calling for this event several times.
			Background.onChange -= BackgroundOnChange;
			InitializeInterface();
		}

		/// <summary>
		/// Lays out the window once: the palette gets whatever width is left after the player icon,
		/// the armor strip and the margins. Example: an inner background of 800 by 400, a top strip
		/// of 40, a player icon 150 wide, an armor strip 60 wide and a margin of 10. That gives
		/// armorWindowWidth 240 and a palette of 550 by 360. With 36 items, the cell size is
		/// sqrt(550*360/36) ≈ 74.2, which gives 7 columns.
		/// </summary>
		private void InitializeInterface()
		{
			// Creating inventory buttons
			AddToolButtonsToPalette(new InventorySlot[_maxInventorySize], false);

			// Resizing Palette
			var innerBackgroundScale = BackgroundInner.GetVector2Scale();
			var topStripScale = TopStrip.GetVector2WithAnchorsScale().y;

			innerBackgroundScale.y -= topStripScale;

			var armorWindowMargin = Tools.Tools.SmallMargin;
			float armorWindowWidth =
				_playerIcon.Size.x +
				_armorIcons.Size.x + (3 * armorWindowMargin);

			float paletteWidth =
				innerBackgroundScale.x - (armorWindowWidth + 1 * Tools.Tools.SmallMargin);

			var palettteScale =
				new Vector2(paletteWidth, innerBackgroundScale.y);

			float cellSize =
				Mathf.Sqrt(palettteScale.x * palettteScale.y / Palette.ItemsCount);

			// The computed cell size can only enlarge the palette's cells, never shrink them.
			if (cellSize > Palette.CellSize)
			{
				Palette.CellSize = cellSize;
			}

			var columnsCount = Mathf.FloorToInt(palettteScale.x/Palette.CellSize);

			// Positioning armor icons
			_playerIcon.SetLocalPosition(
				-innerBackgroundScale.x*0.5f + 1 * Tools.Tools.SmallMargin + _playerIcon.Size.x*0.5f,
				 -topStripScale*0.5f);

			// The armor strip spans the inner height minus a margin above and below, and sits to
			// the right of the player icon.
			_armorIcons.Height =
				(int) (innerBackgroundScale.y - (2*Tools.Tools.SmallMargin));
			_armorIcons.SetLocalPosition(
				(_playerIcon.GetLocalPosition().x + (1 * Tools.Tools.SmallMargin) + _playerIcon.Size.x*0.5f) +
				(_armorIcons.Size.x*0.5f), -topStripScale*0.5f);

			// When not even one column fits, the player icon is scaled down so the armor area
			// leaves room for one cell plus the scroll bars. The column count is then recomputed
			// from the new palette width.
			if (columnsCount < 1)
			{
				var addScrollBarsPdf = innerBackgroundScale.x -
				                       Palette.CellSize - (3 * Tools.Tools.SmallMargin) - 
									   Palette.ScrollBarsXScale;
				var scaleParam = addScrollBarsPdf/armorWindowWidth;

				_playerIcon.SetLocalScale(_playerIcon.GetLocalScale()*scaleParam);
				armorWindowWidth *= scaleParam;
				paletteWidth =
					innerBackgroundScale.x - (armorWindowWidth + 1 * Tools.Tools.SmallMargin);
				columnsCount = Mathf.FloorToInt(paletteWidth/Palette.CellSize);
			}

			Palette.Initialize(columnsCount);
			OnInterfaceInitialized();
		}

		private void OnInterfaceInitialized()
		{
			var handler = InterfaceInitialized;
			if (handler != null) handler();
		}

		protected virtual void OnIconClicked(IToolButton toolButton)
		{
			var handler = IconClicked;
			if (handler != null) handler(toolButton);
		}
	}
}
