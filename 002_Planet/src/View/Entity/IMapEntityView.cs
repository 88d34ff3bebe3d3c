/*
 * Extends the entity view with map placement: movement toward a position and rotation, optionally
 * instant, coloring by light level, visibility checks, and a LocationChanged event that carries
 * the new Vector3i position.
 */
using System;
using Planet.Tools.Map;
using UnityEngine;
using IView = Planet.View.IView;


namespace Planet.View.Entity
{
    public interface IMapEntityView : IEntityView
    {
        event Action<IMapEntityView, Vector3i> LocationChanged;

        bool IsMoving { get; }

        byte LastLightLevel { get; }
        Vector3 MaxSpeed { get; }

        void CheckVisibility();

        void MoveTo(Vector3 mpPosition, Vector3 mpRotation, bool isInstant = false);

        void SetColor(byte lightLevel, Color color);
        bool IsInitialized { get; }

        void ResetMovement();
    }
}
