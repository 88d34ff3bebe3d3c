/*
 * Spinner view whose SetText takes a title and a wait time in seconds.
 */
using Uniject;

namespace Planet.View.Shared.SpinnerView
{
    public interface ISpinnerView : ITestableComponent, IInteractableView, IOffsettableView
    {
        void SetText(string title, long waitSeconds);
    }

}
