/*
 * Touch input controller with release support and a switch for fly mode.
 */
using Planet.Controller.Input;
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public interface ICreativeTouchInputController : IReleasable, ITouchInputController
    {
        void SetFlyMode( bool flyMode );
    }
}
