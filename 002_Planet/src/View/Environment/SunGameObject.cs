/*
 * Controls the sun object at Sky/Sun/Sun: shows or hides it, scales it and tints its material.
 */
namespace Planet.View.Environment
{
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class SunGameObject : TestableComponent, ISunGameObject
    {
        [Specify("")]
        private readonly MeshRenderer _meshRenderer;

        public SunGameObject([Specify(Path = "Sky/Sun/Sun")] TestableGameObject obj) : 
            base(obj)
        {
        }

        public MeshRenderer MeshRenderer
        {
            get { return _meshRenderer; }
        }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }

        public Vector3 LocalScale
        {
            get { return Obj.Transform.LocalScale; }
            set { Obj.Transform.LocalScale = value; }
        }

        public void SetColor(Color32 color)
        {
            // Assigning through material gives this renderer its own material instance.
            _meshRenderer.material.color = color;
        }
    }
}
