/*
 * Base for store entries, holding id, name, revenue amount and sprite path, with each subclass
 * supplying its own price text. Equality and hash code use only Id, so two entries with the same
 * Id match in hash sets and dictionaries even when they are different subclasses.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    internal abstract class StoreItem : IStoreItem
    {
        protected StoreItem(int id, string name, long revenueAmount)
        {
            Id = id;
            Name = name;
            RevenueAmount = revenueAmount;
        }

        public int Id { get; private set; }
        public virtual string Name { get; private set; }
        public long RevenueAmount { get; private set; }
        public string Sprite { get; protected set; }
        public abstract string PriceString { get; }

        public override bool Equals(object obj)
        {
            var item = obj as StoreItem;
            return item != null && Id.Equals(item.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
