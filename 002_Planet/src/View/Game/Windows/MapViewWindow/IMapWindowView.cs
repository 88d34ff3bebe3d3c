/*
 * Map window contract: Show takes a position and the teleport button text, and Initialize takes
 * the last map position.
 */
using System;
using Planet.Tools.Map;
using Uniject;

namespace Planet.View.Game.Windows.MapViewWindow
{
    public interface IMapWindowView : ITestableComponent, IInteractableView, IOffsettableView
    {
        /// <summary>
        /// The nullable argument lets a teleport click be raised with or without a position.
        /// </summary>
        event Action<Vector2i?> TeleportButtonClick;
        event Action HomeButtonClick;

        void Show(Vector2i position, string teleportButtonText);
        Vector3i LastCorrectCoordinates { get; }
        void Initialize(Vector3i lastMapPosition);
    }
}
