using System;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HUD.Controls
{
    /// <summary>
    /// Virtual joystick with its own jump button.
    /// </summary>
    public interface IJoystick
    {
        event Action<bool> JumpButtonPressed;
        event Action JumpButtonClicked;

        /// <summary>
        /// Invokes when the joysticks's position changed
        /// </summary>
        event Action<Vector2> PositionChanged;

        /// <summary>
        /// Shows once when all child components are ready to listen and act events
        /// </summary>
        event Action Ready;

        /// <summary>
        /// Current stick position, also reported through PositionChanged.
        /// </summary>
        Vector2 Position { get; }

        Vector2 Size { get; }

        bool Visible { get; set; }

        ITransform Transform { get; }

        Rect DeadArea { get; }

        void SetLeftHandMode(bool isLeftHand);
        /// <summary>
        /// One scale for the whole joystick.
        /// </summary>
        void SetScale( float scale );

        void Subscribe();

        Transform JumpButton { get; }

        /// <summary>
        /// Stops taking touches.
        /// </summary>
        void Stop();

        void SetOffset(int offset);
    }
}
