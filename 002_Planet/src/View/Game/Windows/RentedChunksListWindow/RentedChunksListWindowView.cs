/*
 * A list window of rented chunks. It relays each row's rename, renew and remove clicks as window
 * events keyed by chunk position, and adds a cleanup button that removes every expired chunk at
 * once. Rows are hooked up in SubscribeListItem. Each model item's Second is read as an
 * IRentedChunk, both to collect expired positions and to fill count-based labels. The main action
 * button defers to the base behaviour when the list has items and otherwise asks to rent a new
 * chunk.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Windows.ListWindows;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.RentedChunksListWindow
{
    public class RentedChunksListWindowView : ListWindowView, IRentedChunksListWindowView
    {
        [Specify("Background/AdditionalActionButton")]
        private UIButtonAdv _additionalActionButton;

        public RentedChunksListWindowView([Resource("Prefabs/View/Game/Windows/RentedChunksListWindow", Name = "RentedChunksList", ScenePath = "UI Root/Game/Windows")]TestableGameObject obj, IChunkListItemFactory listItemFactory, IUIRootInheritor uiRoot)
            : base(obj, listItemFactory, uiRoot)
        {
            _additionalActionButton.Clicked += AdditionalActionButtonOnClicked;
        }

        public event Action<Vector2i, bool> ChangeTitleClicked;
        public event Action<Vector2i> ItemClicked;
        public event Action<Vector2i> RenewRentClicked;

        /// <summary>
        /// Single-row removals and bulk cleanup share this event through a list; the bool is the
        /// row's expired flag, or true for cleanup.
        /// </summary>
        public event Action<List<Vector2i>, bool> RemoveRentClicked;
        public event Action RentChunkButtonClicked;

        private void ChunkListItemOnChangeTitleClicked(Vector2i vector2I, bool canBeUsed)
        {
            var handler = ChangeTitleClicked;
            if (handler != null) handler(vector2I, canBeUsed);
        }

        private void ChunkListItemOnRenewRentClicked(Vector2i vector2I)
        {
            var handler = RenewRentClicked;
            if (handler != null) handler(vector2I);
        }

        private void ChunkListItemOnRemoveButtonClicked(Vector2i chunkPositions, bool canBeUsed)
        {
            var handler = RemoveRentClicked;
            // A single row's removal is wrapped in a one-element list so subscribers handle both
            // paths alike.
            if (handler != null) handler(new List<Vector2i>{chunkPositions}, canBeUsed);
        }
        
        private void AdditionalActionButtonOnClicked()
        {
            // Uses the same expiry test as the row, Ticks <= 0; the button is disabled by
            // UpdateLabelsAfterRefresh when nothing is expired.
            var expiredChunksList = new List<Vector2i>();

            for(var i=0; i<Model.Items.Count;i++)
            {
                var item = (IRentedChunk)Model.Items[i].Second;
                if(item.TimeLeft.Ticks <= 0)
                {
                    expiredChunksList.Add(item.Position);
                }
            }

            OnRemoveRentClicked(expiredChunksList);
    }
        private void OnRemoveRentClicked(List<Vector2i> expiredChunksList)
        {
            var handler = RemoveRentClicked;
            if (handler != null) handler(expiredChunksList, true);
        }

        private void OnRentChunkButtonClicked()
        {
            var handler = RentChunkButtonClicked;
            if(handler != null) handler();
        }

        protected override void ListItemOnClicked(IListItem item)
        {
            var handler = ItemClicked;
            if (handler == null) return;
            // A row click is reported only by the position of its bound chunk.
            var chunk = item.GetValue<IRentedChunk>();
            handler(chunk.Position);
        }

        protected override void OnActionButtonClicked()
        {
            // An empty list turns the action button into a request to rent a chunk.
            if (Model.Items.Count > 0)
            {
                base.OnActionButtonClicked();
            } else
            {
                OnRentChunkButtonClicked();
            }
        }
        
        protected override void SubscribeListItem(IListItem listItem)
        {
            base.SubscribeListItem(listItem);
            var chunkListItem = (IChunkListItem)listItem;
            chunkListItem.ChangeTitleClicked += ChunkListItemOnChangeTitleClicked;
            chunkListItem.RenewRentClicked += ChunkListItemOnRenewRentClicked;
            chunkListItem.RemoveButtonClicked += ChunkListItemOnRemoveButtonClicked;
        }

        protected override void UpdateLabelsAfterRefresh()
        {
            // With items present, the labels show the count, e.g. 3 rented chunks adds "(3)"; with
            // none, they prompt the player to rent.
            InfoLabel.text = Model.Items.Count > 0 ? 
                string.Format("{0} ({1})", LangResources.ChunkRent.RentedChunksCount, Model.Items.Count) : 
                LangResources.ChunkRent.RentChunkButtonClick;
            ActionButton.Text = Model.Items.Count > 0 ? 
                string.Format("{0} ({1})", LangResources.ChunkRent.RentAll, Model.Items.Count) :
                LangResources.ChunkRent.RentChunk;
            // Counts expired chunks for the cleanup button, e.g. 2 of 5 expired shows "(2)" and
            // enables it; 0 disables it.
            var countOfExpiredItems = 0;
            for(var i=0; i<Model.Items.Count;i++)
            {
                var item = (IRentedChunk)Model.Items[i].Second;
                if(item.TimeLeft.Ticks <= 0)
                {
                    countOfExpiredItems++;
                }
            }
            TitleLabel.text = Model.Items.Count > 0 ? LangResources.ChunkRent.TeleportToRentedChunkInfo : LangResources.ChunkRent.NotHaveRentedChunks;
            _additionalActionButton.Text = countOfExpiredItems > 0 ? 
                string.Format("{0} ({1})", LangResources.ChunkRent.CleanupExpired ,countOfExpiredItems) : 
                LangResources.ChunkRent.CleanupExpired ;
            _additionalActionButton.Enabled = countOfExpiredItems != 0;
        }

        protected override void UpdateLocalization()
        {
            CancelButton.Label.text = LangResources.Windows.Back;
            // These are defaults only; UpdateLabelsAfterRefresh replaces them with count-based
            // text after each refresh.
            TitleLabel.text = LangResources.ChunkRent.TeleportToRentedChunkInfo;
            ActionButton.Text = LangResources.ChunkRent.RentAll;
            _additionalActionButton.Text = LangResources.ChunkRent.CleanupExpired;
        }
    }
}
