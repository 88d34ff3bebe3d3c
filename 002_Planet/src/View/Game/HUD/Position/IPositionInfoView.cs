/*
 * HUD view that shows a direction string with the chunk position, and local and world Vector3i
 * positions. It also takes a creative-mode toggle, an offset and a HUD color, and raises a bar
 * click event.
 */
using System;
using Planet.Tools.Map;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.Position
{
    public interface IPositionInfoView : ITestableComponent,
                                         IHUDView
    {
        event Action PositionBarClicked;
        void SetCreativeModeEnabled( bool state );
        void SetOffset( int pixels );
        void Update( string direction, Vector2i chunkPosition );
        void UpdateHudColors( Color hudColor );
        void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition);
    }
}
