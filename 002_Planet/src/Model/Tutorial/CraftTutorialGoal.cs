/*
 * A tutorial step that completes once the player holds enough of one item. Activate subscribes to
 * inventory updates. If the player already has Count of the item, it queues an automatic
 * completion on the main thread. Otherwise, a later player-inventory update that shows a stack of
 * that item of at least Count completes the goal. CompleteGoal unsubscribes after the base class
 * runs, so either path stops listening. NeededCraft checks any given inventory against the same
 * item and count.
 */
using System;
using System.Collections.Generic;

using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Service.Network;

using UnityEngine;

using protocol;

namespace Planet.Model.Tutorial
{
    public class CraftTutorialGoal : TutorialGoal
    {
        private readonly IProcessEventService _processEventService;
        private readonly IItemSet _itemSet;
        private readonly IPlayerController _playerController;
        private readonly IThreadController _threadController;
        private readonly bool _useWorkbench;

        public CraftTutorialGoal(IProcessEventService processEventService, IItemSet itemSet, IPlayerController playerController, IThreadController threadController, int itemId, int count = 1, bool useWorkbench = false)
        {
            _processEventService = processEventService;
            _itemSet = itemSet;
            _playerController = playerController;
            _threadController = threadController;
            ItemId = itemId;
            Count = count;
            _useWorkbench = useWorkbench;
        }

        /// <summary>
        /// slots and pItemStacks are read in parallel by index, so pItemStacks needs at least as
        /// many entries as slots. CompleteGoal runs once for each matching slot in the same update.
        /// </summary>
        private void ProcessEventServiceOnInventoryUpdated(List<int> slots, List<pItemStack> pItemStacks, bool playerInventory)
        {
            if(playerInventory == false)
                return;
            for(var i = 0; i < slots.Count; i++)
            {
                // Checks one stack at a time, so two stacks of 3 do not meet a Count of 5 here.
                // NeededCraft, which sums all stacks, would treat those same two stacks as enough.
                if (pItemStacks[i].item_type != ItemId || pItemStacks[i].size < Count)
                    continue;
                CompleteGoal();
            }
        }

        public override string Description { get { return string.Format(LangResources.Tutorial.Craft, Count, string.Format("{0} {1}", _itemSet[ItemId].GetName(default(byte)), _useWorkbench ? LangResources.Tutorial.UseWorkbench : string.Empty)); } }

        public override void Activate()
        {
            // Subscribing before the count check means no update is missed. When the goal is
            // already met, the queued CompleteGoal removes this subscription again.
            _processEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
            if(_playerController.InventoryController.GetItemCount((short)ItemId) < Count)
                return;
            _threadController.AddTask(() => CompleteGoal(true), Priority.MainThread);
        }

        public override TutorialGoalType Type { get { return TutorialGoalType.Craft; } }
        public int ItemId { get; private set; }
        public int Count { get; private set; }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _processEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
        }

        public bool NeededCraft(IInventoryPlayer inventory)
        {
            var count = 0;
            for (var i = 0; i < inventory.Contents.Length; i++ )
            {
                var itemStack = inventory.Contents[i];
                if (itemStack == null) continue;
                if (itemStack.Item.Id == ItemId)
                    count += itemStack.StackSize;
            }
            return count < Count;
        }
    }
}
