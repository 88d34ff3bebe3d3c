/*
 * Base contract for entity views: enable, disable and destroy, a settable next position, and a
 * Grounded event.
 */
using System;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IEntityView
    {
        event Action Grounded;

        Vector3 NextPosition { get; set; }

        void Disable();

        void Enable();

        void Destroy();

        bool Enabled { get; }
    }
}
