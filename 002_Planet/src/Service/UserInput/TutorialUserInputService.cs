/*
 * Tutorial user input service whose Stop halts the tutorial touch controller; everything else
 * comes unchanged from the survival service. The touch controller passed in must implement
 * ITutorialTouchInputController, or the constructor's cast throws InvalidCastException.
 */
using Planet.Controller;
using Planet.Controller.Input;
using Planet.Model.Options;

namespace Planet.Service.UserInput
{
    class TutorialUserInputService : SurvivalUserInputService, ITutorialUserInputService
    {
        readonly ITutorialTouchInputController _touchInputController;

        public TutorialUserInputService(IInputServiceFactory inputServiceFactory, IOptions options, ITimeController timeController, ITouchInputController touchInputController)
            : base(inputServiceFactory, options, timeController, touchInputController)
        {
            _touchInputController = (ITutorialTouchInputController)touchInputController;
        }

        public void Stop()
        {
            _touchInputController.Stop();
        }
    }
}
