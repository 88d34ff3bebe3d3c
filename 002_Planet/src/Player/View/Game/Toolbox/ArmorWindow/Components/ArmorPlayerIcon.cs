/*
 * Drives the 3D player preview in the armor window. It shows, hides and retints the armor pieces
 * attached to the model's bones, and it places the held weapon in the model's right hand. Armor
 * pieces are grouped by ArmorType, so one call switches every piece of a slot, such as both boots.
 * SetAtlasResources and SetWeaponModelFactory must be called before a weapon is shown, because
 * ShowWeapon reads both.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools.Extensions;
using Planet.View.Entity;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using Planet.View.Shared.PlayerIcon;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Player.View.Game.Toolbox.ArmorWindow.Components
{
	public class ArmorPlayerIcon : PlayerIcon
	{
		private IAtlasResources _atlasResources;
		private IWeaponModelFactory _weaponModelFactory;

		[Specify] private UISprite _background;
		[Specify("Model/Model/player/Dummy_Lleg/ArmorBoot", CreateIfMissing = true)] private ArmorModel _lBoot;
		[Specify("Model/Model/player/Dummy_Rleg/ArmorBoot", CreateIfMissing = true)] private ArmorModel _rBoot;
		[Specify("Model/Model/player/Dummy_body/ArmorChestplate", CreateIfMissing = true)] private ArmorModel _chestPlate;
		[Specify("Model/Model/player/Dummy_HEAD/ArmorHelmet", CreateIfMissing = true)] private ArmorModel _helmet;
		[Specify("Model/Model/player/Dummy_Rleg/ArmorLeggings", CreateIfMissing = true)] private ArmorModel _rLeggings;
		[Specify("Model/Model/player/Dummy_Lleg/ArmorLeggings", CreateIfMissing = true)] private ArmorModel _lLeggings;
		[Specify("Model/Model/player/Dummy_Rarm/ArmorShoulder", CreateIfMissing = true)] private ArmorModel _rArm;
		[Specify("Model/Model/player/Dummy_Larm/ArmorShoulder", CreateIfMissing = true)] private ArmorModel _lArm;
		[Specify("Model/Model/player/Dummy_Rarm/Weapon")] private MeshFilter _weaponFilter;
		[Specify("Model/Model/player/Dummy_Rarm/Weapon")] private MeshRenderer _weaponRenderer;
		[Specify("Model/Model/player/Dummy_Rarm/Weapon")] private GameObject _weaponGameObject;

		/// <summary>
		/// Maps each armor type to every model that makes it up. The chestplate also covers both
		/// shoulder pieces.
		/// </summary>
		private readonly Dictionary<ArmorType, ArmorModel[]> _armorModels =
			new Dictionary<ArmorType, ArmorModel[]>();

		public ArmorPlayerIcon(TestableGameObject obj)
			: base(obj)
		{
			// The [Specify] fields are read here, so they must already be set when the base
			// constructor returns.
			_armorModels.Add(ArmorType.Boots, new[] { _lBoot, _rBoot });
			_armorModels.Add(ArmorType.Helmet, new[] { _helmet });
			_armorModels.Add(ArmorType.ChestPlate, new[] { _chestPlate, _lArm, _rArm });
			_armorModels.Add(ArmorType.Leggins, new[] { _lLeggings, _rLeggings });
		}

		public void SetAtlasResources(IAtlasResources atlasResources)
		{
			_atlasResources = atlasResources;
		}

		public void SetWeaponModelFactory(IWeaponModelFactory weaponModelFactory)
		{
			_weaponModelFactory = weaponModelFactory;
		}

		public Vector2 Size
		{
			get
			{
				// Multiplies by the local scale, so after ArmorWindowView shrinks the icon with
				// SetLocalScale this reports the smaller size.
				return new Vector2(
					_background.width*this.GetLocalScale().x,
					_background.height*this.GetLocalScale().y);
			}
		}

		public void RemoveArmor(ArmorType armorType)
		{
			
			// An ArmorType that is not in the dictionary throws KeyNotFoundException.
			var activeArmor = _armorModels[armorType];
			foreach (var t in activeArmor)
			{
				t.Obj.SetActive(false);
			}
		}

		public void WearArmor(ArmorType armorType, ArmorMaterial.ArmorMaterialType armorMaterialType)
		{
			foreach (var skin in _armorModels[armorType])
			{
				skin.Obj.SetActive(true);
				// Every piece of the slot gets the same material, so both boots always match.
				skin.SetMaterial(armorMaterialType);
			}
		}

		public void WearArmor(ItemStack itemStack)
		{
		}

		public void SetItemGameObject(ItemStack item)
		{
			// A null stack, or an item id that is not in WeaponCollection.WeaponTypes, hides the
			// weapon instead of showing anything.
			if (item != null && WeaponCollection.WeaponTypes.ContainsKey(item.Item.Id))
			{
				ShowWeapon(item);
			}
			else
			{
				DisableAllWeapons();
			}
		}

		private void ShowWeapon(ItemStack itemStack)
		{
			// Hides the weapon first, so a WeaponType.None entry leaves the hand empty rather than
			// keeping the previous weapon.
			DisableAllWeapons();

			var type = WeaponCollection.WeaponTypes[itemStack.Item.Id];

			if (type.Equals(WeaponType.None))
			{
				return;
			}

			_weaponGameObject.SetActive(true);
			// The atlas rectangle is applied as texture offset and scale, so the shared weapon
			// mesh shows only this item's region of the atlas.
			var atlasRect = _atlasResources.GetWeaponArmorTextureRect(itemStack.Item.TextureName);
			_weaponFilter.mesh = _weaponModelFactory[type];
			_weaponRenderer.material.mainTextureOffset = new Vector2(atlasRect.xMin, atlasRect.yMin);
			_weaponRenderer.material.mainTextureScale = new Vector2(atlasRect.width, atlasRect.height);
			// The per-item offset and rotation fit the mesh into the hand.
			_weaponGameObject.transform.localPosition = itemStack.Item.ArmorWindowItemOffset;
			_weaponGameObject.transform.localRotation = Quaternion.Euler(itemStack.Item.ArmorWindowItemCorrectionRotate);
		}

		private void DisableAllWeapons()
		{
			_weaponGameObject.SetActive(false);
		}
	}
}
