/*
 * Wraps a star prefab instance placed under Sky/Stars. Transform is the prefab root, while
 * LocalScale acts on its child named Star, so position and size are set on different objects.
 */
namespace Planet.View.Environment
{
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class StarGameObject : TestableComponent, IStarGameObject
    {
        [Specify("Star")]
        private readonly MeshFilter _meshFilter;

        [Specify("Star")]
        private readonly Transform _star;

        public StarGameObject([Resource("Prefabs/Environment/Star", 
            ScenePath = "Sky/Stars")] TestableGameObject obj) : 
            base(obj)
        {
        }

        public MeshFilter MeshFilter
        {
            get { return _meshFilter; }
        }

        public void Destroy()
        {
            Obj.Destroy();
        }

        public ITransform Transform
        {
            get { return Obj.Transform; }
        }

        public Vector3 LocalScale
        {
            get { return _star.localScale; }
            set { _star.localScale = value; }
        }
    }
}
