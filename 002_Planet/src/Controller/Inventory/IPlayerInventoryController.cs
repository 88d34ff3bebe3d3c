/*
 * Player inventory controller contract: Init loads a hotbar list and an optional inventory array.
 * Queries then answer item counts, the current hotbar item, the armor total and tool dig time
 * against the exposed IInventoryPlayer, and HotbarChanged reports an int array.
 */
namespace Planet.Controller.Inventory
{
    using System;
    using System.Collections.Generic;

    using Planet.Model.Inventory;
    using Planet.Model.Map.Block;
    using Planet.Model.Map.Item;

    public interface IPlayerInventoryController
    {
        event Action<int[]> HotbarChanged;
        /// <summary>
        /// itemDamage defaults to 0 and checkMetadata to true.
        /// </summary>
        int GetItemCount(short id, short itemDamage = 0, bool checkMetadata = true);

        int CurrentHotBarSlot { get; }

        ItemStack CurrentItem { get; }

        float GetCurrentToolDigTime(Block block);

        IInventoryPlayer Inventory { get; }

        int TotalArmorValue { get; }

        /// <summary>
        /// The only settable member of this contract.
        /// </summary>
        int CurrentInventorySlot { get; set; }

        /// <summary>
        /// The inventory array can be omitted, in which case null is passed.
        /// </summary>
        void Init(List<int> hotbar, ItemStack[] inventory = null);

        void UpdateInventorySlot(int slot, ItemStack itemStack);

        bool IsArmorSlot(int slot);

        int FirstAvailableStackIndex(ItemStack itemStack);
    }
}
