/*
 * Survival-mode user input service that passes its dependencies to the base unchanged, adds no
 * behavior, and serves as the ISurvivalUserInputService type.
 */
using Planet.Controller;
using Planet.Controller.Input;
using Planet.Model.Options;

namespace Planet.Service.UserInput
{
    public class SurvivalUserInputService : UserInputService, ISurvivalUserInputService
    {
        public SurvivalUserInputService(IInputServiceFactory inputServiceFactory, IOptions options, ITimeController timeController, ITouchInputController touchInputController)
            : base(inputServiceFactory, options, timeController, touchInputController) { }
    }
}
