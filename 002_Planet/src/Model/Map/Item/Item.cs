/*
 * Base item model that holds the id, stack and durability limits, texture and localized name. It
 * supplies defaults for block use, mining strength and every display offset and rotation that
 * subclasses override. Setup runs through chained Set methods that return the same instance. The
 * texture rect is only filled by RegisterTexture and the name only by UpdateLocalization, so both
 * must run before GetFace or Name give useful values.
 */
using Planet.Controller.Entity;
using UnityEngine;
using Planet.Model.Map.Item.Data;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Entity;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Model.Atlas;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item
{
	public class Item
	{
		/// <summary>
		/// Stays a default Rect until RegisterTexture runs.
		/// </summary>
		private Rect _texture;
		private string _keyName;

		protected Item(short id)
		{
			Id = id;
		    // Defaults that subclasses overwrite in their constructors, e.g. tools set stack size
		    // 1 and take durability from their material.
		    MaxStackSize = 64;
            MaxDurability = 0;
		}

		public string TextureName { get; private set; }
		public IAtlas Atlas { get; protected set; }
		public short Id { get; protected set; }
		public byte MaxStackSize { get; protected set; }
		public short MaxDurability { get; protected set; }
		public string Name { get; protected set; }
		public virtual bool HasSubtypes { get { return false; } }
		public bool DontAddToPalette { get; set; }
		public virtual BlockType BlockType { get { return BlockType.Flat; } }
		public virtual bool IsWeapon { get { return false; } }
		public virtual ItemCategory ItemCategory { get { return ItemCategory.StubBlock; } }

	    public Item SetKeyName(string name)
	    {
	        _keyName = name;
	        return this;
	    }

		public Item SetTextureName(string textureName)
		{
			TextureName = textureName;
			return this;
		}

		public virtual string GetName(byte metaData)
		{
			return Name;
		}

		public virtual string GetDisplayName(byte metaData)
		{
			return Name;
		}

		public Item SetDontAddToPalette(bool value = true)
		{
			DontAddToPalette = value;
			return this;
		}

		public Item SetNoRepair()
		{
			return this;
		}

		/// <summary>
		/// Block placed or represented by this item. The default is the item id itself; door, seed
		/// and seed-food items override it.
		/// </summary>
		public virtual short BlockId
		{
			get { return Id; }
		}

	    /// <summary>
	    /// The default use does nothing and reports failure; placing items override it.
	    /// </summary>
	    public virtual bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory, 
                                IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
	    {
	        return false;
	    }

		public virtual float GetStrengthVsBlock(Block.Block block)
		{
			return 1f;
		}

		/// <summary>
		/// Requires a durability limit above zero and no subtypes, e.g. a tool with durability 238
		/// counts, while an item with durability 0 does not.
		/// </summary>
		public bool IsDamageable { get { return MaxDurability > 0 && !HasSubtypes; } }

		public virtual int GetItemEnchantability()
		{
			return 0;
		}

		public virtual Rect GetFace()
		{
			return _texture;
		}

		/// <summary>
		/// Must follow SetTextureName, since the lookup uses TextureName.
		/// </summary>
		public virtual void RegisterTexture(IAtlasResources atlasResources)
		{
			_texture = atlasResources.GetBlockTextureRect(TextureName);
		}

		public virtual Rect GetPreviewFace(CubeFace cubeFace, byte metaData = 0)
		{
			return GetFace();
		}

		public virtual Vector3 DroppableItemScale
		{
			get { return new Vector3(0.5f, 0.5f, 0.5f); }
		}

		public virtual int GetDamageVsEntity(Planet.Model.Entity.Entity entity)
		{
			return 1;
		}

		public virtual int SubItemsCount
		{
			get { return 1; }
		}

		public virtual Vector3 DefaultBuildToolOffset
		{
			get { return new Vector3(0, -0.5f, 0); }
		}

		public virtual Vector3 HandViewItemOffset
		{
			get { return Vector3.zero; }
		}

		public virtual Vector3 HandViewItemCorrectionRotate
		{
			get { return new Vector3(0, -80f, 0); }
		}

		public virtual Vector3 DroppableItemOffset
		{
			get { return new Vector3(0, 0.9f, 0); }
		}

		public virtual Vector3 DroppableItemCorrectionRotate
		{
			get { return Vector3.zero; }
		}

		public virtual Vector3 EnemyItemOffset
		{
			get { return Vector3.zero; }
		}

		public virtual Vector3 EnemyItemCorrectionRotate
		{
			get { return new Vector3(-90f, -180f, 0f); }
		}

		public virtual Vector3 ArmorWindowItemOffset
		{
			get { return Vector3.zero; }
		}

		public virtual Vector3 ArmorWindowItemCorrectionRotate
		{
			get { return new Vector3(-90f, 0, 0); }
		}

		public virtual IMeshData BuildTool(IItemBuilder itemBuilder, byte metaData = 0)
		{
			return itemBuilder.BuildItem(this, DefaultBuildToolOffset, new Vector3(0, -280f, 210f));
		}

		public virtual bool CanHarvestBlock(Block.Block block)
		{
			return false;
		}

		public virtual bool IsWater()
		{
			// True only for ids 8 and 9; subclasses can override this.
			return Id == 8 || Id == 9;
		}

		public virtual void UpdateLocalization()
		{
			// Reads from the "Items" section using the key set by SetKeyName. Until this runs,
			// Name stays null and GetName returns null.
			Name = Planet.Enums.LangResources.Get(_keyName, "Items");
		}
	}
}
