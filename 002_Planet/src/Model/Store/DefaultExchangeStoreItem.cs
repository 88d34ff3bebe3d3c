/*
 * An exchange item built from explicit values instead of a server pExchange. Its revenue and Cost
 * stay 0, its sprite path comes from the key, and Purchased always reads true because assignments
 * to it are discarded.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    class DefaultExchangeStoreItem : ExchangeStoreItem
    {
        public DefaultExchangeStoreItem(int id, string key, string name, int parentId, ClientExchangeType type) : base(id, name, 0L)
        {
            Key = key;
            ParentId = parentId;
            Type = type;
            Sprite = string.Format("ExchangeItems/{0}", key);
        }

        public override bool Purchased
        {
            get { return true; }
            set { }
        }
    }
}
