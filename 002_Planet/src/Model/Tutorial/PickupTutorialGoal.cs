/*
 * Tutorial goal that completes once the player's inventory holds at least _count items whose Id is
 * _blockId. Activate attaches to InventoryUpdated. Each update whose boolean argument is true
 * recounts the whole inventory from the player controller rather than from the event's lists. The
 * description fills the Mine text with the count and the block's name.
 */
using System;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Tutorial
{
    public class PickupTutorialGoal : TutorialGoal
    {
        private readonly IProcessEventService _processEventService;
        private readonly IBlockSet _blockSet;
        private readonly IPlayerController _playerController;
        private readonly int _blockId;
        private readonly int _count;

        public PickupTutorialGoal(IProcessEventService processEventService, IBlockSet blockSet,
                                  IPlayerController playerController, int blockId, int count)
        {
            _processEventService = processEventService;
            _blockSet = blockSet;
            _playerController = playerController;
            _blockId = blockId;
            _count = count;
        }

        public override string Description
        {
            get
            {
                // Argument order is the count first and then the name, so the Mine text must use
                // {0} for the count and {1} for the block name.
                return string.Format(LangResources.Tutorial.Mine, _count,
                                     _blockSet[_blockId].GetName(0));
            }
        }

        public override void Activate()
        {
            _processEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
        }

        private void ProcessEventServiceOnInventoryUpdated(System.Collections.Generic.List<int> arg1,
                                                           System.Collections.Generic.List<pItemStack> arg2, bool arg3)
        {
            // Updates with the flag false are ignored, and nothing is counted for them.
            if (!arg3)
            {
                return;
            }
            // The count comes from the current inventory contents. The event's own id and stack
            // lists are not read.
            var inventory = _playerController.InventoryController.Inventory.Contents;
            var count = 0;
            for (int i = 0; i < inventory.Length; i++)
            {
                // Empty slots are skipped, and matching compares only Item.Id, so damage or
                // metadata does not matter. Example: slots of 3 and 5 of the block give 8, which
                // completes a goal of 8.
                if (inventory[i] != null && inventory[i].Item.Id == _blockId)
                {
                    count += inventory[i].StackSize;
                }
            }
            if (count >= _count)
            {
                CompleteGoal();
            }
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.Mine; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _processEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
        }
    }
}
