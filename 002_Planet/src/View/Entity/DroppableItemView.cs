/*
 * Shows an item dropped on the map. Initialize stores the id and stack on the model, positions and
 * scales the object, then takes one of two render paths. Ids listed in
 * WeaponCollection.WeaponTypes get a factory weapon mesh textured from a region of the
 * weapon/armor atlas. All other items get a mesh built by the item builder, whose vertex colors
 * are kept as base lighting. SetColor and Destroy branch on the same weapon check, and Initialize
 * leaves the view disabled.
 */
using System;
using Planet.Controller;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Tools;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
	public class DroppableItemView : MapEntityView, IDroppableItemView
	{
		[Specify("AnimationOffset/Model")]
		private MeshFilter _modelFilter;
		[Specify("AnimationOffset/Model")]
		private Renderer _renderer;
		
		[Specify("AnimationOffset/Model")]
		private MeshRenderer _modelRenderer;
		
		[Specify("AnimationOffset/Model")]
		private VisibilityChecker _visibilityChecker;
		
		[Specify("AnimationOffset")]
		private Animation _animation;
		
		[Specify("AnimationOffset/Model")]
		private GameObject _modelGameObject;
		
		private readonly IItemSet _itemSet;
		private readonly IWeaponModelFactory _weaponModelFactory;
		
		private WeaponType _droppableWeaponType;
		private int _droppableWeaponId;
		
		private Color32[] _baseLighting;
		
		private readonly IDroppableItem _droppableItem;
		
		public DroppableItemView([Resource("Prefabs/Entity/DroppableItem", Name = "DroppableItem", ScenePath = "Entities/DroppableItems")] TestableGameObject obj, IDroppableItem droppableItem, ITimeController timeController, ISetupProtocolSettings protocolSettings, IItemSet itemSet, IWeaponModelFactory weaponModelFactory)
			: base(obj, droppableItem, timeController, protocolSettings)
		{
			_droppableItem = droppableItem;
			_itemSet = itemSet;
			_weaponModelFactory = weaponModelFactory;
		}
		
		public event Action<IEntityView> MovementCompleted;
		
        public void Initialize(long id, ItemStack itemStack, Vector3 worldPosition, IAtlasResources atlasResources, IItemBuilder itemBuilder)
		{
			_droppableItem.Id = id;
			
			_droppableItem.ItemStack = itemStack;
			
			_modelRenderer.gameObject.transform.localPosition = itemStack.Item.DroppableItemOffset;

			_droppableItem.SetPositionAndBounds(worldPosition);

			Obj.Transform.Position = _droppableItem.Position;
			Obj.Transform.LocalScale = _droppableItem.Item.DroppableItemScale;
			
			
			_droppableWeaponId = itemStack.Item.Id;
			// An id missing from the weapon table becomes WeaponType.None and takes the built-mesh
			// path.
			_droppableWeaponType = WeaponCollection.WeaponTypes.ContainsKey(_droppableWeaponId)
				       ? WeaponCollection.WeaponTypes[_droppableWeaponId]
				       : WeaponType.None;

			if (!_droppableWeaponType.Equals(WeaponType.None))
			{
				// A weapon id must also resolve to an ItemTool in the item set, otherwise
				// Initialize throws.
				var itemTool = _itemSet[_droppableWeaponId] as ItemTool;
				if (itemTool == null)
				{
					throw new Exception("Item with id: " + _droppableWeaponId + " not found in ItemSet!!!");
				}
				
				var uvs = atlasResources.GetWeaponArmorTextureRect(itemTool.TextureName);
				
				_modelFilter.mesh = _weaponModelFactory[_droppableWeaponType];
				
				_modelRenderer.sharedMaterial = atlasResources.WeaponArmorAtlas.Material;
				
				// Reading material gives this renderer its own copy of the atlas material, so the
				// UV rect applies only to this item. For example, a rect with xMin 0.25, yMin 0.5,
				// width 0.25 and height 0.25 shows just that quarter-wide cell.
				_modelRenderer.material.mainTextureOffset = new Vector2(uvs.xMin, uvs.yMin);
				_modelRenderer.material.mainTextureScale = new Vector2(uvs.width, uvs.height);

				_modelGameObject.transform.localPosition = itemTool.DroppableItemOffset;
				_modelGameObject.transform.localRotation = Quaternion.Euler(itemTool.DroppableItemCorrectionRotate);
				
				_modelFilter.gameObject.SetActive(true);
			}
			else
			{
				var meshData = _droppableItem.Item.BuildTool(itemBuilder, (byte)_droppableItem.ItemStack.ItemDamage);

				var mesh = new Mesh();
				
				meshData.ToMesh(mesh, _modelRenderer);
				
				_modelFilter.sharedMesh = mesh;
				
				// _baseLighting is set only on this path, and SetColor reads it only for
				// non-weapons.
				_baseLighting = mesh.colors32;
			}

			IsInitialized = true;

			_droppableItem.IsVisible = true;
			
			Disable();
		}
		
		public override void SetColor(byte lightLevel, Color color)
		{
			// The light level is recorded on both paths, even though the weapon branch only uses
			// color.
			LastLightLevel = lightLevel;

			if (!_droppableWeaponType.Equals(WeaponType.None))
			{
				 _modelRenderer.material.color = color;
				return;
			}
			
            // Each color is computed from the stored base colors rather than the current ones, so
            // repeated calls do not compound. For example, a base of (200,100,50,255) times
            // (0.5,0.5,0.5,1) gives (100,50,25,255).
            var newLighting = new Color32[_baseLighting.Length];
            for (int x = 0; x < newLighting.Length; x++)
            {
               newLighting[x] = (Color32) ((Color)_baseLighting[x] * color);
            }
			
            _modelFilter.sharedMesh.colors32 = newLighting;
		}

		public override void Destroy()
		{
			Logger.Log(Logger.LogComponents.Blocks, "DroppableItemView - Destroying id: " + DroppableItem.Id);
			
			// The log line runs before this check, so a repeated call logs again and then returns.
			if (IsDestroyed) return;
			
			var mesh = _modelFilter.sharedMesh;
			var material = _modelRenderer.sharedMaterial;
			
			//To avoid Apple iPhone OpenGLES2 bug
			_modelFilter.sharedMesh = null;
			_modelRenderer.sharedMaterial = null;
			
			// Only the built mesh belongs to this view; weapon meshes come from the factory and
			// are left alone.
			if (_droppableWeaponType.Equals(WeaponType.None))
				UnityEngine.Object.Destroy(mesh);
			
			for (var i = 0; i < _modelRenderer.materials.Length; i++)
			{
				UnityEngine.Object.Destroy(_modelRenderer.materials[i]);
				
			}
			
			// For weapons, the saved material is this renderer's own instance made by the material
			// access in Initialize.
			if (!_droppableWeaponType.Equals(WeaponType.None))
				UnityEngine.Object.Destroy(material);
			
			base.Destroy();
		}
		
		public IDroppableItem DroppableItem
		{
			get
			{
				return _droppableItem;
			}
		}

		public void EnableAnimation(bool enable)
		{
			_animation.enabled = enable;
		}

		/// <summary>
		/// Forwards the base class's movement completion with this view as the argument.
		/// </summary>
		protected override void OnMovementCompleted()
		{
			if (MovementCompleted!=null)
				MovementCompleted(this);
		}
	}
}
