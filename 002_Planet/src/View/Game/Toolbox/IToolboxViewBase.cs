/*
 * Merges IInteractableView and IOffsettableView into one type, declaring nothing else at all.
 */
namespace Planet.View.Game.Toolbox
{
    public interface IToolboxViewBase : IInteractableView, IOffsettableView
    {
    }
}
