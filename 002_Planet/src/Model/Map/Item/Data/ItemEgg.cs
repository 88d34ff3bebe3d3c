/*
 * Egg item whose only distinct rule is a stack limit of 16.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemEgg : Item
    {
        public ItemEgg(short id) : base(id)
        {
            MaxStackSize = 16;
        }
    }
}
