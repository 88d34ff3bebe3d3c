/*
 * On-screen controls view. It exposes the joystick, the jump and sneak button transforms, and the
 * dead-area rectangles. It raises jump, sneak and position events, and it takes handedness, scale
 * and offset settings.
 */
using System;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HUD.Controls
{
    public interface IControlsView : ITestableComponent,
                                     IView
    {
        Rect[] DeadAreas { get; }
        bool IsSneakMode { get; set; }
        event Action JumpButtonClick;
        /// <summary>
        /// JumpButtonPress carries a bool, while JumpButtonClick has no arguments.
        /// </summary>
        event Action<bool> JumpButtonPress;
        IJoystick Joystick { get; }
        ITransform JoystickJumpButton { get; }
        ITransform RightJumpButton { get; }

        /// <summary>
        /// Invokes when the joysticks's (Control View) position changed
        /// </summary>
        event Action<Vector2> PositionChanged;

        event Action Ready;

        event Action SneakButtonClick;

        ITransform SneakButtonTransform { get; }

        UIWidget Widget { get; }
        void EnableCross(bool value);
        void SetLeftHandMode(bool isLeftHand);
        void SetScale(float buttonsScale, float joysticksScale);

        void Subscribe();

        void Unsubscribe();

        void SetOffset(int offset);
    }
}
