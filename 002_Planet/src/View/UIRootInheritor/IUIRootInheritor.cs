/*
 * Exposes a UI root's transform and camera.
 */
using UnityEngine;

namespace Planet.View.UIRootInheritor
{
    public interface IUIRootInheritor
    {
        Transform Transform { get; }
        Camera Camera { get; }
    }
}
