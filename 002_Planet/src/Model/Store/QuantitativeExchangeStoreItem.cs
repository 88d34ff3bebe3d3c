/*
 * An exchange item that never reports as purchased: the inherited setter still stores a value, but
 * this getter ignores it.
 */
using Planet.Enums.Store;

using protocol;

namespace Planet.Model.Store
{
    class QuantitativeExchangeStoreItem : ExchangeStoreItem
    {
        public QuantitativeExchangeStoreItem(pExchange exchange, string name) : base(exchange, name, false){}

        public override bool Purchased { get { return false; } }
    }
}
