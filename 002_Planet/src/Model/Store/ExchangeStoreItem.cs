/*
 * A store entry for an in-game exchange. The public constructor copies id, revenue, price, key,
 * parent id and type from a server pExchange and builds the sprite path from the key. The
 * protected constructor leaves those values for subclasses to fill.
 */
using Planet.Enums.Store;

using UnityEngine;

using protocol;

namespace Planet.Model.Store
{
    internal class ExchangeStoreItem : StoreItem, IExchangeStoreItem
    {
        public ExchangeStoreItem(pExchange exchange, string name, bool purchased) : base(exchange.id, name, exchange.revenue_amount)
        {
            Type = (ClientExchangeType)exchange.type;
            Cost = exchange.price;
            Key = exchange.key;
            ParentId = exchange.parent_id;
            Sprite = string.Format("ExchangeItems/{0}", exchange.key);
            Purchased = purchased;
        }

        protected ExchangeStoreItem(int id, string name, long revenueAmount) : base(id, name, revenueAmount) { }

        public long Cost { get; private set; }
        public string Key { get; protected set; }
        public int ParentId { get; protected set; }
        public virtual bool Purchased { get; set; }
        public ClientExchangeType Type { get; protected set; }
        /// <summary>
        /// The price text is Cost formatted with Int64.ToString under the current culture, so a
        /// cost of 150 shows as "150".
        /// </summary>
        public override string PriceString { get { return Cost.ToString(); } }
    }
}
