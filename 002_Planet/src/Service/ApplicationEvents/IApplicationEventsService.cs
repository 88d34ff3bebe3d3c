/*
 * Exposes application focus, pause and quit as events; focus and pause pass a bool.
 */
using System;

namespace Planet.Service.ApplicationEvents
{
    public interface IApplicationEventsService
    {
        event Action<bool> ApplicationFocus;
        event Action ApplicationQuit;
        event Action<bool> ApplicationPause;
    }
}
