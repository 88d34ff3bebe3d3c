/*
 * Relays Unity's visibility callbacks for the attached renderer as plain C# events, so other
 * objects can subscribe to them.
 */
using System;
using UnityEngine;

namespace Planet.Tools
{
    [RequireComponent(typeof(Renderer))]
    public class VisibilityChecker : MonoBehaviour 
    {
        public event Action Visible;
        public event Action Invisible;

        private void OnBecameVisible() 
        {
            // The event is null when nobody has subscribed.
            if (Visible != null)
            {
                Visible();
            }
        }

        private void OnBecameInvisible() 
        {
            if (Invisible != null)
            {
                Invisible();
            }
        }
    }
}
