/*
 * Declares nothing beyond IListItemFactory, giving that contract a separate type to bind.
 */
namespace Planet.View.Factory.IconListItemFactory
{
    public interface IIconListItemFactory : IListItemFactory
    {
    }
}
