/*
 * Schedules actions after a delay in milliseconds, optionally on the main thread.
 */
using System;

namespace Planet.Controller
{
    public interface IDelayedStartLauncher
    {
        void PerformAction(Action action, int milliseconds = 0, bool inMainThread = true);

        void StopAll();
    }
}
