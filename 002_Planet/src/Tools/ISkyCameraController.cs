/*
 * Sky camera contract: activation, a read-only position, a background color, and a transform for
 * it to follow.
 */
using Uniject;
using UnityEngine;

namespace Planet.Tools
{
    public interface ISkyCameraController
    {
        void SetActive(bool state);
        Vector3 Position { get; }
        Color32 BackgroundColor { get; set; }
        void SetFollowCamera( ITransform transform );
    }
}
