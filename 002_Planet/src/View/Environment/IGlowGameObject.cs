/*
 * Glow object that can be switched on or off and tinted with a Color32.
 */
using UnityEngine;

namespace Planet.View.Environment
{
    public interface IGlowGameObject
    {
        void SetActive( bool state );
        void SetColor(Color32 color);
    }
}
