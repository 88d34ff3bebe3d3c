/*
 * Declares the input layer that turns touch and keyboard controllers into game events such as
 * move, look, dig, build, fly, sneak and select, which listeners subscribe to. Controllers are
 * attached and detached through the register and unregister pairs. Setters adjust the on-screen
 * layout: dead areas, joystick visibility, handedness, split controls, button and joystick scale,
 * and offset.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Input;
using Uniject.Interface;
using UnityEngine;


namespace Planet.Service.UserInput
{
    public interface IUserInputService : IReleasable
    {
        event Action<Vector2> Build;
        event Action<Vector2, DigEventArgs> Dig;
        event Action<Vector2> DigStart;
        event Action DigStop;
        event Action<bool> FlyUp;
        event Action<bool> FlyDown;
        event Action<bool> FlyModeSet;
        /// <summary>
        /// Look delivers a Quaternion rotation, while Move and the dig and build events deliver
        /// Vector2 values.
        /// </summary>
        event Action<Quaternion> Look;
        event Action<Vector2> Move;
        event Action Ready;
        event Action<bool, Vector2> Select;
        event Action<bool> SneakModeSet;
        event Action EscapePressed;

        /// <summary>
        /// Whether a user is allowed to interact with a (virtual) joystick and some other controls
        /// </summary>
        event Action<bool> UserInputStateChanged;

        bool Enabled { get; }

        void Disable();

        void Enable();

        void FinishDig( float elapsedTime );

        void RegisterTouchInputController();

        void UnregisterTouchInputController();

        void SetDeadAreas( List<Rect> rects );

        void SetJoystickVisibility( bool isVisible );

        void RegisterKeyboardController();

        void UnregisterKeyboardController();

        void SetLeftHandMode( bool isLeftHand );

        void SetSplitControlMode( bool isSplitControlMode );

        void SetScale( float buttonsScale, float joysticksScale );

        void InitializeRotationAngle(Vector2 angle);

        void SetChatDeadAreaEnabled(bool state);

        void SetAreEqualsPositionFlag(bool value);

        void SetOffset(int offset);
    }
}
