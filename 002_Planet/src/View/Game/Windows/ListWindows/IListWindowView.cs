/*
 * Base list window contract: set up from a view model, refreshable, repositionable, with one
 * action button event.
 */
using System;
using Planet.Model.View.Game.Windows.ListWindows;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows
{
    public interface IListWindowView : ITestableComponent, IInteractableView, IOffsettableView
    {
        event Action ActionButtonClicked;

        void Initialize(IListWindowViewModel viewModel);
        void ResetPosition();
        void Refresh();
    }
}
