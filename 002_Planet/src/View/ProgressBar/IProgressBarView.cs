/*
 * Progress bar view that takes an integer progress value and sets up tips.
 */
using Uniject;

namespace Planet.View.ProgressBar
{
    public interface IProgressBarView : ITestableComponent, IInteractableView, IOffsettableView
    {
        void SetProgress(int value);
        void InitTips();
    }

}
