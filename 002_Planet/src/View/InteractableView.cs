/*
 * Views that react to the keyboard derive from this class. Each Update polls input, raises
 * EscapePressed when Escape is released, and passes Return or keypad Enter presses to a hook that
 * does nothing by default.
 */
using System;
using Planet.Controller;
using Uniject;
using UnityEngine;

namespace Planet.View
{
    public abstract class InteractableView : View, IInteractableView
    {
        protected InteractableView(TestableGameObject obj) : base(obj)
        {
        }

        public event Action EscapePressed;

        public override void Update()
        {
            // Escape wins when both keys register in the same frame.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                OnEscapePressed();
            }
            else if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                OnKeyPressed(KeyCode.Return);
            }
        }

        protected virtual void OnEscapePressed()
        {
            Action handler = EscapePressed;
            if (handler != null) handler();
        }

        protected virtual void OnKeyPressed(KeyCode keyCode)
        {
        }
    }
}
