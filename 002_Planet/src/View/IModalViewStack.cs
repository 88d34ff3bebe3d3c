/*
 * Adds no members to IViewStack, only a separate type that can be bound alone.
 */
namespace Planet.View
{
    public interface IModalViewStack : IViewStack
    {
    }
}
