/*
 * A tutorial step that counts item entities appearing on the map with the target item type and
 * completes once that count reaches the goal. Activate starts listening to MapEntityAdded, and
 * CompleteGoal stops listening and clears the count dictionary.
 */
using System.Collections.Generic;

using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Network;

using UnityEngine;

using protocol;

namespace Planet.Model.Tutorial
{
    public class DigTutorialGoal : TutorialGoal
    {
        private readonly IProcessEventService _processEventService;
        private readonly IBlockSet _blockSet;
        private readonly int _itemId;
        private readonly int _count;
        private readonly Dictionary<int, int> _itemsCount = new Dictionary<int, int>();

        public DigTutorialGoal(IProcessEventService processEventService, IBlockSet blockSet, int itemId, int count)
        {
            _processEventService = processEventService;
            _blockSet = blockSet;
            _itemId = itemId;
            _count = count;
            _itemsCount.Add(itemId, 0);
        }

        private void ProcessEventServiceOnMapEntityAdded(long id, Vector3 position, pItemEntity itemEntity, pMapEntityType type)
        {
            // Each added entity counts as one whatever its stack size, so a goal of 3 needs three
            // entities even if a single stack holds 3. Other entity types and other items are
            // ignored.
            if(type != pMapEntityType.ITEM_ENTITY || itemEntity.item_stack.item_type != _itemId)
               return;
            _itemsCount[_itemId]++;
            if(_itemsCount[_itemId] >= _count)
                CompleteGoal();
        }

        /// <summary>
        /// The name is looked up in the block set by the item id, so the target id has to be a
        /// valid block id as well.
        /// </summary>
        public override string Description { get { return string.Format(LangResources.Tutorial.Dig, _count, _blockSet[_itemId].GetName(default(byte))); } }

        public override void Activate()
        {
            _processEventService.MapEntityAdded += ProcessEventServiceOnMapEntityAdded;
        }

        public override TutorialGoalType Type { get { return TutorialGoalType.Dig; } }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _processEventService.MapEntityAdded -= ProcessEventServiceOnMapEntityAdded;
            _itemsCount.Clear();
        }
    }
}
