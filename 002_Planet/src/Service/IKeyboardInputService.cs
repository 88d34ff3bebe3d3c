/*
 * Raises EscapePressed; Lock is a settable flag beside Enable and Disable.
 */
using System;

namespace Planet.Service
{
    public interface IKeyboardInputService
    {
        event Action EscapePressed;

        bool Lock { get; set; }

        void Enable();

        void Disable();
    }
}
