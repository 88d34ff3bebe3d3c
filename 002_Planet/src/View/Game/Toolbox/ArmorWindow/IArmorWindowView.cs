/*
 * Toolbox window for armor. It is initialized with the inventory size and a texture and offset
 * pair, then refreshed with the held item, the armor stacks and the inventory armor slots;
 * InterfaceInitialized signals that its icons are ready.
 */
using System;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.View.Shared.ToolButton;
using UnityEngine;

namespace Planet.View.Game.Toolbox.ArmorWindow
{
    public interface IArmorWindowView : IPaletteToolboxWindowViewBase
    {
        event Action< IToolButton > IconClicked;

        /// <summary>
        /// Invokes when all icons are set and ready to receive data
        /// </summary>
        event Action InterfaceInitialized;

        void ClearArmorIcon( ArmorType armorType );

        void Initialize( int maxInventorySize, Couple<Texture2D, Vector2> couple );

        void Refresh( ItemStack currentItem, ItemStack[] armorContents, InventorySlot[] inventoryArmorContents );

        void SetArmor( ItemStack itemStack );

        void SetItemGameObject( ItemStack currentItem );

        /// <summary>
        /// Takes the same Couple type that ISkinService.GetSkinPackAndOffsetBySkinId returns.
        /// </summary>
        void UpdatePlayerSkin(Couple<Texture2D, Vector2> couple);
    }
}
