/*
 * Polls Unity keyboard input every frame and raises EscapePressed when the Escape key is released.
 */
using System;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.Service
{
    public class KeyboardInputService : TestableComponent, IKeyboardInputService
    {
        const float DoublePressTime = 0.5f;

        Vector2 _oldValue = Vector2.zero;

        float _spaceButtonPressedTime;
        bool _enabled;

        public KeyboardInputService([Specify(Path = "Scripts")] TestableGameObject obj)
            : base(obj)
        {
        }

        public event Action EscapePressed;

        public override void Update()
        {
            // GetKeyUp is true only in the frame the key is released, so holding Escape down
            // raises a single event.
            if (Input.GetKeyUp(KeyCode.Escape))
                OnEscapePressed();
        }

        public bool Lock { get; set; }

        void OnEscapePressed()
        {
            if (EscapePressed != null)
                EscapePressed();
        }

        public void Enable()
        {
            _enabled = true;
        }

        public void Disable()
        {
            _enabled = false;
        }
    }
}
