/*
 * Interactable view that takes an int offset in an AdsManager offset direction.
 */
using Planet.Ads;
using Uniject;

namespace Planet.View
{
    public interface IOffsettableView : ITestableComponent,
                                        IInteractableView
    {
        void SetOffset( int offset, AdsManager.OffsetDirection offsetDirection );
    }
}
