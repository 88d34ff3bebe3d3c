/*
 * Survival-mode touch controller that adds nothing to the base touch handling and serves as the
 * ISurvivalTouchInputController type.
 */
using Planet.Controller;
using Planet.Controller.Input;
using Planet.View.Game.HUD.Controls;

namespace Planet.Service.UserInput
{
    public class SurvivalTouchInputController : TouchInputController, ISurvivalTouchInputController
    {
        public SurvivalTouchInputController(IControlsView controlsView, IDelayedStartLauncher delayedStartLauncher)
            : base(controlsView, delayedStartLauncher) { }
    }
}
