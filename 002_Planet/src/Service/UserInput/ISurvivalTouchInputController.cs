/*
 * Marker interface uniting IReleasable and ITouchInputController; it declares no members of its
 * own.
 */
using Planet.Controller.Input;
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public interface ISurvivalTouchInputController : IReleasable, ITouchInputController
    {
    }
}
