/*
 * Lookup contract for items by id or by name, with the full Items array and item ids grouped by
 * ItemCategory.
 */
using System.Collections.Generic;
using Planet.Enums;

namespace Planet.Model.Map.Item
{
    public interface IItemSet
    {
        Item this[int id] { get; }
        Item this[string name] { get; }
        Item[] Items { get; }
        Dictionary<ItemCategory, List<int>> ItemsByCategories { get; }
    }
}
