/*
 * Extends the touch controller for creative mode with a fly toggle and a held sneak button that
 * reports flying down. The controls view passed in must also implement ICreativeControlsView, or
 * the constructor's cast throws.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Input;
using Planet.View.Game.HUD.Controls;
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public class CreativeTouchInputController : TouchInputController, ICreativeTouchInputController
    {
        readonly ICreativeControlsView _creativeControlsView;

        public CreativeTouchInputController(IControlsView controlsView, IDelayedStartLauncher delayedStartLauncher)
            : base(controlsView, delayedStartLauncher)
        {
            _creativeControlsView = (ICreativeControlsView)controlsView;
            _creativeControlsView.FlyButtonClick += ControlsViewOnFlyButtonClick;
            _creativeControlsView.SneakButtonPress += ControlsViewOnSneakButtonPress;
        }

        public void SetFlyMode(bool flyMode)
        {
            _creativeControlsView.IsFlyMode = flyMode;
        }

        private void ControlsViewOnFlyButtonClick()
        {
            // Toggles fly mode in the view and reports the new value; the report is dropped while
            // the controller is disabled.
            _creativeControlsView.IsFlyMode = !_creativeControlsView.IsFlyMode;
            OnFlyModeSet(_creativeControlsView.IsFlyMode);
        }

        private void ControlsViewOnSneakButtonPress(bool state)
        {
            // Pressing and releasing sneak map to FlyDown true and false.
            OnFlyDown(state);
        }

        public override IList<IReleasable> Release()
        {
            // Detaches the creative handlers before the base detaches the rest.
            _creativeControlsView.FlyButtonClick -= ControlsViewOnFlyButtonClick;
            _creativeControlsView.SneakButtonPress -= ControlsViewOnSneakButtonPress;
            return base.Release();
        }
    }
}
