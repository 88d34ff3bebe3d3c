/*
 * A players list window whose items each carry an EnemyInfo and Vector2i pair; clicking an item
 * the model accepts raises ItemClicked with that pair.
 */
using System;
using Planet.Model.Network.Multiplayer;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Factory.IconListItemFactory;
using Planet.View.Game.Shared.ListItem;
using Planet.View.UIRootInheritor;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows.PlayersListWindowView
{
    public class PlayersListWindowView : ListWindowView, IPlayersListWindowView
    {
        public PlayersListWindowView([Resource("Prefabs/View/Game/Windows/ListWindow", Name = "PlayersList", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj,
            IIconListItemFactory listItemFactory, IUIRootInheritor uiRoot) : base(obj, listItemFactory, uiRoot)
        {
        }

        public event Action<Couple<EnemyInfo, Vector2i>> ItemClicked;

        protected override void ListItemOnClicked(IListItem item)
        {
            // Reads the item's value as the pair, so every model item value is expected to have
            // that type.
            OnItemClicked(item.GetValue<Couple<EnemyInfo, Vector2i>>());
        }

        protected override void UpdateLabelsAfterRefresh()
        {
            // Shows the player count: with three items, the players caption is followed by (3).
            InfoLabel.text = string.Format("{0} ({1})", Enums.LangResources.Common.Players, Model.Items.Count);
        }

        protected override void UpdateLocalization()
        {
            // The base call sets the cancel label first, and this view then sets the title and the
            // action button text.
            base.UpdateLocalization();
            TitleLabel.text = Enums.LangResources.Messages.TeleportToPlayerInfo;
            ActionButton.Text = Enums.LangResources.Common.Refresh;
        }

        private void OnItemClicked(Couple<EnemyInfo, Vector2i> info)
        {
            if (ItemClicked != null)
                ItemClicked(info);
        }
    }
}
