/*
 * Creative-mode input service that also wires the touch controller's FlyDown and keeps the
 * controller's fly mode in step with the options. The touch controller passed in must implement
 * ICreativeTouchInputController, or the constructor's cast throws.
 */
using Planet.Controller;
using Planet.Controller.Input;
using Planet.Model.Options;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public class CreativeUserInputService : UserInputService, ICreativeUserInputService
    {
        readonly ICreativeTouchInputController _touchInputController;

        public CreativeUserInputService(IInputServiceFactory inputServiceFactory,
                                        IOptions options,
                                        ITimeController timeController,
                                        ITouchInputController touchInputController)
            : base(inputServiceFactory, options, timeController, touchInputController)
        {
            _touchInputController = (ICreativeTouchInputController)touchInputController;
        }

        public override void RegisterTouchInputController()
        {
            // FlyDown is attached and fly mode is synced from Options.IsFlying before the base
            // registration runs.
            _touchInputController.FlyDown += OnFlyDown;
            _touchInputController.SetFlyMode(Options.IsFlying);
            base.RegisterTouchInputController();
        }

        public override void UnregisterTouchInputController()
        {
            // Undoes the registration and turns fly mode off before the base unregisters.
            _touchInputController.FlyDown -= OnFlyDown;
            _touchInputController.SetFlyMode(false);
            base.UnregisterTouchInputController();
        }

        protected override void KeyboardInputServiceSpaceDoublePressed()
        {
            base.KeyboardInputServiceSpaceDoublePressed();
        }
    }
}
