// Stand-in for the game's server: the store's catalogue (exchanges, coin packs) and the account's exchanges, nickname and skin.
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The stand-in's own small catalogue, not the game's: two skin packs of three skins each, sold
    /// as a pack or one skin at a time, teleport scrolls, and three coin packs (which the Unibill
    /// stand-in never sells). Exchange ids start at 100, clear of the client's built-in items (-1,
    /// -2 and the standard skins 0 to 23, which are free).
    /// </summary>
    public static class Catalogue
    {
        public const int StandardSkins = 24; // Planet.Enums.Skin in the client

        public static readonly pExchange[] Exchanges =
        {
            new pExchange { id = 100, key = "Knights", price = 60, type = ExchangeType.SKIN_PACK },
            new pExchange { id = 101, key = "Paladin", price = 25, type = ExchangeType.SKIN, parent_id = 100 },
            new pExchange { id = 102, key = "Squire", price = 25, type = ExchangeType.SKIN, parent_id = 100 },
            new pExchange { id = 103, key = "Archer", price = 25, type = ExchangeType.SKIN, parent_id = 100 },
            new pExchange { id = 110, key = "Monsters", price = 80, type = ExchangeType.SKIN_PACK },
            new pExchange { id = 111, key = "Goblin", price = 35, type = ExchangeType.SKIN, parent_id = 110 },
            new pExchange { id = 112, key = "Troll", price = 35, type = ExchangeType.SKIN, parent_id = 110 },
            new pExchange { id = 113, key = "Ghost", price = 35, type = ExchangeType.SKIN, parent_id = 110 },
            // The price of one scroll (item 6000); only the survival store sells them.
            new pExchange { id = 120, key = "TeleportScroll", price = 5, type = ExchangeType.TELEPORT_SCROLL }
        };

        public static readonly pProduct[] Products =
        {
            new pProduct { id = 1, sku = "coins_100", price = 0.99f, price_string = "0.99", revenue_amount = 100, is_visible = true },
            new pProduct { id = 2, sku = "coins_550", price = 4.99f, price_string = "4.99", revenue_amount = 550, is_visible = true },
            new pProduct { id = 3, sku = "coins_1200", price = 9.99f, price_string = "9.99", revenue_amount = 1200, is_visible = true }
        };
    }

    public partial class Connection
    {
        private static readonly pProtocolSettings Limits = Settings();

        /// <summary>An item counts as owned when it was bought, or its pack was.</summary>
        private bool Owns(pExchange exchange)
        {
            return _account.Owned.Contains(exchange.id) || exchange.parent_id != 0 && _account.Owned.Contains(exchange.parent_id);
        }

        private IEnumerable<pExchangedItem> ExchangedItems()
        {
            return _account.Owned.Select(id => new pExchangedItem { exchange_id = id, count = 1 });
        }

        /// <summary>
        /// Takes the price from the coins and keeps the item. The account update goes first: the
        /// client recomputes ownership from exact ids on an update, and its success handler then
        /// marks the pack's skins as owned too. Teleport scrolls, as many as asked, go into the
        /// player's survival inventory instead (only on the survival map).
        /// </summary>
        private List<pMessage> Exchange(pExchangeAction action)
        {
            var exchange = Catalogue.Exchanges.FirstOrDefault(e => e.id == action.exchange_id);
            var scrolls = exchange?.type == ExchangeType.TELEPORT_SCROLL ? Math.Max(1, action.amount) : 0;
            var price = (exchange?.price ?? 0) * Math.Max(1, scrolls);
            var error = _account == null ? ActionError.USER_NOT_LOGGED_IN
                : exchange == null || (scrolls == 0 ? Owns(exchange) : _world.Name != "survival" || _session?.OnMap != true) ? ActionError.INVALID_REQUEST
                : _account.Coins < price ? ActionError.INSUFFICIENT_FUNDS
                : (ActionError)0;
            List<int> slots = null;
            if (error == 0 && scrolls > 0 && (slots = Add(Player().Inventory, TeleportScroll, 0, scrolls, InventorySlots)) == null)
                error = ActionError.NOT_ENOUGH_INVENTORY_SPACE;
            if (error != 0)
            {
                var room = error == ActionError.NOT_ENOUGH_INVENTORY_SPACE ? Room(Player().Inventory, TeleportScroll, 0, InventorySlots) : 0;
                return new List<pMessage> { new pMessage { type = pMessage.Type.EXCHANGE_FAILED_EVENT, exchange_failed_event = new pExchangeFailedEvent { error_code = error, exchange_id = action.exchange_id, available_inventory_space = room } } };
            }
            _account.Coins -= price;
            if (scrolls == 0)
                _account.Owned.Add(exchange.id);
            Console.WriteLine($"{_tag} account {_account.Id} bought {(scrolls > 0 ? scrolls + " " : "")}{exchange.key} ({exchange.id}) for {price}, {_account.Coins} coins left");
            var events = new List<pMessage> { new pMessage { type = pMessage.Type.USER_ACCOUNT_UPDATED_EVENT, user_account_updated_event = new pUserAccountUpdatedEvent { user_account_info = AccountInfo() } } };
            if (slots != null)
                events.Add(InventoryUpdated(Player().Inventory, slots, true));
            events.Add(new pMessage { type = pMessage.Type.EXCHANGE_SUCCEEDED_EVENT, exchange_succeeded_event = new pExchangeSucceededEvent { exchange_id = exchange.id } });
            return events;
        }

        /// <summary>
        /// A nickname holds letters, digits and '_' within the settings' lengths, and no other
        /// account has it (in any case).
        /// </summary>
        private pMessage ChangeNickname(pChangeNicknameAction action)
        {
            var nickname = action.nickname?.Trim() ?? string.Empty;
            var error = _account == null ? ActionError.USER_NOT_LOGGED_IN
                : nickname.Length < Limits.min_nickname_length || nickname.Length > Limits.max_nickname_length
                  || !nickname.All(c => char.IsLetterOrDigit(c) || c == '_') ? ActionError.INVALID_NICKNAME
                : Program.Accounts.Values.Any(a => a != _account && string.Equals(a.Nickname, nickname, StringComparison.OrdinalIgnoreCase)) ? ActionError.NICKNAME_ALREADY_IN_USE
                : (ActionError)0;
            if (error != 0)
                return new pMessage { type = pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT, change_nickname_failed_event = new pChangeNicknameFailedEvent { error_code = error } };
            _account.Nickname = nickname;
            return new pMessage { type = pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT, change_nickname_succeeded_event = new pChangeNicknameSucceededEvent { nickname = nickname } };
        }

        /// <summary>A standard skin is free; a catalogue skin must be owned.</summary>
        private pMessage ChangeSkin(pChangeSkinAction action)
        {
            var skin = Catalogue.Exchanges.FirstOrDefault(e => e.id == action.skin && e.type == ExchangeType.SKIN);
            var standard = action.skin >= 0 && action.skin < Catalogue.StandardSkins;
            var error = _account == null ? ActionError.USER_NOT_LOGGED_IN
                : !standard && skin == null ? ActionError.UNKNOWN_STANDARD_SKIN_ID
                : !standard && !Owns(skin) ? ActionError.SKIN_NOT_PURCHASED
                : (ActionError)0;
            if (error != 0)
                return new pMessage { type = pMessage.Type.CHANGE_SKIN_FAILED_EVENT, change_skin_failed_event = new pChangeSkinFailedEvent { error_code = error } };
            _account.Skin = action.skin;
            return new pMessage { type = pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT, change_skin_succeeded_event = new pChangeSkinSucceededEvent { skin = action.skin } };
        }
    }
}
