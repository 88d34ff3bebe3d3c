/*
 * Cloud object contract: mesh filter and renderer access, local position, translation by x, y and
 * z offsets, color, and destruction.
 */
using Uniject;
using UnityEngine;


namespace Planet.View.Environment
{
    public interface ICloudGameObject
    {
        MeshFilter MeshFilter { get; }
        MeshRenderer Renderer { get; }
        Vector3 LocalPosition { get; set; }

        void Destroy();
        void Translate(float x, float y, float z);
        void SetColor(Color32 color);
    }
}
