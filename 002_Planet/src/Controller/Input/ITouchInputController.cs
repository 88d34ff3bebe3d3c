/*
 * Touch input contract that raises game events for movement, look, digging (DigStart, Dig,
 * DigStop), building, selection, dragging, and the fly and sneak toggles. Callers tune it with
 * dead-area rectangles, scale, offset and left-hand mode, and can Enable or Disable it as a whole.
 */
namespace Planet.Controller.Input
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Uniject.Interface;

    public interface ITouchInputController : IReleasable
    {
        event Action<Vector2> Build;

        event Action<Vector2, DigEventArgs> Dig;

        event Action<Vector2> DigStart;

        event Action DigStop;

        event Action<Vector2> DragBegin;

        event Action<Vector2> DragEnd;

        event Action<Vector2> DragMove;

        /// <summary>
        /// Look carries a Vector3, while the other positional events carry a Vector2.
        /// </summary>
        event Action<Vector3> Look;

        event Action<Vector2> Move;

        event Action Ready;

        event Action<bool, Vector2> Select;

        event Action<bool> SneakModeSet;

        event Action<bool> FlyUp;

        event Action<bool> FlyDown;

        event Action<bool> FlyModeSet;

        void Disable();

        void Enable();

        void FinishDig(float elapsedTime);

        /// <summary>
        /// Requires a List, whereas SetControlsDeadAreas accepts any IEnumerable of rectangles.
        /// </summary>
        void SetDeadAreas(List<Rect> rects);

        void SetJoystickVisibility(bool isVisible);

        void SetControlsDeadAreas(IEnumerable<Rect> rects);

        void SetLeftHandMode(bool isLeftHand);

        /// <summary>
        /// Buttons and joysticks are scaled independently.
        /// </summary>
        void SetScale(float buttonsScale, float joysticksScale);

        void InitializeRotationAngle(Vector2 angle);

        void SetChatDeadAreaEnabled(bool state);

        void SetAreEqualsPositionFlag(bool value);

        void SetOffset(int offset);
    }
}
