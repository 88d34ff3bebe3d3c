/*
 * Holds the four armor slot buttons of the armor window, keyed by ArmorType, and passes their
 * clicks on through IconClicked. Initialize must run before ClearIcon(ArmorType) or SetArmor,
 * because both look buttons up in the dictionary it fills. A slot shows its placeholder sprite
 * only while it is empty: ClearIcon shows the sprite and SetArmor hides it.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Assets.Scripts.View.Game.Toolbox.ArmorWindow.Components
{
	public class ArmorIcons : TestableComponent
	{

		[Specify] private UISprite _background;
		[Specify("Table")] private UITablePositioned _table;

		/// <summary>
		/// Filled only by Initialize. Looking up a type that was never added throws
		/// KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<ArmorType, IIconToolButton> _icons = new Dictionary<ArmorType, IIconToolButton>();

		public ArmorIcons(TestableGameObject obj) : base(obj)
		{
		}

		public string[] ToolButtonIconSprites
		{
			get
			{
				return new[]
				{
					"Armor/Armor_3_Helmet",
					"Armor/Armor_0_Chestplate",
					"Armor/Armor_2_Leggings",
					"Armor/Armor_1_Boots"
				};
			}
		}

		public event Action<IToolButton> IconClicked;

		public int Height
		{
			set
			{
				// Keeps the current width and changes only the height.
				_background.SetVector2Scale(_background.width, value);
			}
		}

		public Vector2 Size
		{
			get { return _background.GetVector2Scale(); }
		}

		private void IconOnClicked(IToolButton toolBtn)
		{
			OnIconClicked(toolBtn);
		}

		protected virtual void OnIconClicked(IToolButton toolButton)
		{
			if (IconClicked != null)
			{
				IconClicked(toolButton);
			}
		}

		public void Initialize(IIconToolButton[] buttons)
		{
			for (var i = 0; i < buttons.Length; i++)
			{
				var toolButton = buttons[i];
				toolButton.Clicked += IconOnClicked;
				// The array index becomes the key, so the buttons must arrive in ArmorType order.
				// Calling Initialize a second time throws on the duplicate keys.
				_icons.Add((ArmorType)i, toolButton);
				toolButton.SetParentTransform(_table.gameObject);
			}
		}

		public void ClearIcon(IIconToolButton toolButton)
		{
			toolButton.Clear();
			toolButton.ShowIcon();
		}

		public void ClearIcon(ArmorType type)
		{
			ClearIcon(_icons[type]);
		}

		public void SetArmor(ItemStack itemStack, ArmorType armorType)
		{
			_icons[armorType].Reinitialize(itemStack);
			_icons[armorType].HideIcon();
		}
	}
}
