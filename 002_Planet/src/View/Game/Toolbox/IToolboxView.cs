/*
 * Extends IView with no members; distinct from IToolboxViewBase, which it does not inherit.
 */
namespace Planet.View.Game.Toolbox
{
    public interface IToolboxView : IView
    {
    }
}
