/*
 * Wraps a cloud prefab instance placed under Sky/Clouds, exposing its mesh, renderer and local
 * position so callers can move, colour and destroy it.
 */
namespace Planet.View.Environment
{
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class CloudGameObject : TestableComponent, ICloudGameObject
    {
        [Specify("")]
        private readonly MeshFilter _meshFilter;
        [Specify("")]
        private readonly MeshRenderer _renderer;

        public CloudGameObject([Resource("Prefabs/Environment/Cloud", ScenePath = "Sky/Clouds")] TestableGameObject obj) : 
            base(obj)
        {
        }

        public MeshFilter MeshFilter
        {
            get { return _meshFilter; }
        }

        public Vector3 LocalPosition
        {
            get { return Obj.Transform.LocalPosition; }
            set { Obj.Transform.LocalPosition = value; }
        }

        public MeshRenderer Renderer
        {
            get { return _renderer; }
        }

        public void Destroy()
        {
            // The mesh and material instances are destroyed before the game object, since Unity
            // does not free per-object instances together with their owner.
            Object.Destroy(MeshFilter.mesh);
            Object.Destroy(Renderer.material);
            Obj.Destroy();
        }

        public void Translate(float x, float y, float z)
        {
            LocalPosition += new Vector3(x, y, z);
        }

        public void SetColor(Color32 color)
        {
            // Setting the colour through material gives this cloud its own material instance,
            // which Destroy then frees.
            _renderer.material.color = color;
        }
    }
}
