/*
 * Store item bought by exchange: a cost, a key, a parent id, a type, and a Purchased flag that
 * callers can set.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    public interface IExchangeStoreItem : IStoreItem
    {
        long Cost { get; }
        string Key { get; }
        int ParentId { get; }
        bool Purchased { get;  set; }
        ClientExchangeType Type { get; }
    }
}
