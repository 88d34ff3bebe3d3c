/*
 * Adds no members; an empty subtype of IListItemFactory, distinct only by type.
 */
namespace Planet.View.Factory
{
    public interface IChunkListItemFactory : IListItemFactory
    {
    }
}
