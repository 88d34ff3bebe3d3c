/*
 * Tutorial touch controller that adds Stop, which halts the joystick and then stops input handling
 * through the base StopController. It keeps its own reference to the controls view for this.
 */
using Planet.Controller;
using Planet.Controller.Input;
using Planet.View.Game.HUD.Controls;

namespace Planet.Service.UserInput
{
    public class TutorialTouchInputController : SurvivalTouchInputController, ITutorialTouchInputController
    {
        readonly IControlsView _controlsView;

        public TutorialTouchInputController(IControlsView controlsView, IDelayedStartLauncher delayedStartLauncher)
            : base(controlsView, delayedStartLauncher)
        {
            _controlsView = controlsView;
        }

        public void Stop()
        {
            _controlsView.Joystick.Stop();
            StopController();
        }
    }
}
