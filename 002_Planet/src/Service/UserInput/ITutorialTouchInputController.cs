/*
 * Combines the survival and general touch controllers with release support and an explicit Stop
 * call.
 */
using Planet.Controller.Input;
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public interface ITutorialTouchInputController : IReleasable, ISurvivalTouchInputController, ITouchInputController
    {
        void Stop();
    }
}
