/*
 * Flowing service controls: Enable, Disable and a parameterless SetSkin.
 */
using Planet.Tools.Map;

namespace Planet.Service.Map
{
    public interface IFlowingService
    {
        void Enable();

        void Disable();

        void SetSkin();
    }
}
