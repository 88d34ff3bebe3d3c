/*
 * Read-only store entry with an id, a name, price text, a long revenue amount and a sprite string.
 */
namespace Planet.Model.Store
{
    public interface IStoreItem
    {
        int Id { get; }

        string Name { get; }

        string PriceString { get; }

        long RevenueAmount { get; }

        string Sprite { get; }
    }
}
