/*
 * View that also reports an escape press as an event.
 */
using System;
using Uniject;

namespace Planet.View
{
    public interface IInteractableView : ITestableComponent, IView
    {
        event Action EscapePressed;
    }
}
