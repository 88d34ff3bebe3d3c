/*
 * Controls the moon object found in the scene at Sky/Moon/Moon, exposing its renderer and scale
 * and letting callers show or hide it.
 */
namespace Planet.View.Environment
{
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class MoonGameObject : TestableComponent, IMoonGameObject
    {
        [Specify("")]
        private readonly MeshRenderer _meshRenderer;

        public MoonGameObject([Specify(Path = "Sky/Moon/Moon")] TestableGameObject obj) : 
            base(obj)
        {
        }

        public MeshRenderer MeshRenderer
        {
            get { return _meshRenderer; }
        }

        public Vector3 LocalScale
        {
            get { return Obj.Transform.LocalScale; }
            set { Obj.Transform.LocalScale = value; }
        }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }
    }
}
