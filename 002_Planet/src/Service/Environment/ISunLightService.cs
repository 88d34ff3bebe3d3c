/*
 * Raises LightLevelChanged, exposes the current light level offset, and has Enable and Disable.
 */
using System;

namespace Planet.Service.Environment
{
    public interface ISunLightService
    {
        event Action LightLevelChanged;
        void Enable();
        void Disable();
        int CurrentLightLevelOffset { get; }
    }
}
