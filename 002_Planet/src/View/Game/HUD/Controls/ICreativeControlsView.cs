/*
 * Controls view with a settable fly mode, a fly button click event, and a sneak press event that
 * carries a bool.
 */
using System;
using Uniject;

namespace Planet.View.Game.HUD.Controls
{
    public interface ICreativeControlsView : ITestableComponent,
                                             IControlsView,
                                             IView
    {
        bool IsFlyMode { get; set; }
        event Action FlyButtonClick;
        event Action<bool> SneakButtonPress;
    }
}
