// Stand-in for the Uniject fork: ITransform over a GameObject's Transform.
using UnityEngine;

namespace Uniject.Impl
{
    public class UnityTransform : ITransform
    {
        private readonly Transform _transform;

        public UnityTransform(GameObject obj)
        {
            _transform = obj.transform;
        }

        public Transform Transform
        {
            get { return _transform; }
        }

        public Vector3 LocalPosition
        {
            get { return _transform.localPosition; }
            set { _transform.localPosition = value; }
        }

        public Quaternion LocalRotation
        {
            get { return _transform.localRotation; }
            set { _transform.localRotation = value; }
        }

        public Vector3 LocalScale
        {
            get { return _transform.localScale; }
            set { _transform.localScale = value; }
        }

        public Vector3 Position
        {
            get { return _transform.position; }
            set { _transform.position = value; }
        }

        public Quaternion Rotation
        {
            get { return _transform.rotation; }
            set { _transform.rotation = value; }
        }

        /// <summary>Null at the scene root; setting null moves the object to the root.</summary>
        public ITransform Parent
        {
            get { return _transform.parent == null ? null : new UnityTransform(_transform.parent.gameObject); }
            set { _transform.parent = value == null ? null : value.Transform; }
        }

        public void LookAt(Vector3 worldPosition)
        {
            _transform.LookAt(worldPosition);
        }
    }
}
