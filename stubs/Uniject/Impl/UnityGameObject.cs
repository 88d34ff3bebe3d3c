// Stand-in for the Uniject fork: TestableGameObject over a real UnityEngine.GameObject.
using UnityEngine;

namespace Uniject.Impl
{
    public class UnityGameObject : TestableGameObject
    {
        public readonly GameObject obj;
        private bool _destroyed;
        private UnityTransform _transform;

        public UnityGameObject(GameObject obj)
        {
            this.obj = obj;
        }

        public override ITransform Transform
        {
            get { return _transform ?? (_transform = new UnityTransform(obj)); }
        }

        public override string name
        {
            get { return obj.name; }
            set { obj.name = value; }
        }

        public override bool activeSelf
        {
            get { return obj.activeSelf; }
        }

        /// <summary>True once Destroy was called here or the GameObject was destroyed elsewhere.</summary>
        public override bool destroyed
        {
            get { return _destroyed || obj == null; }
        }

        public override void Destroy()
        {
            _destroyed = true;
            Object.Destroy(obj);
        }

        public override void SetActive(bool active)
        {
            obj.SetActive(active);
        }
    }
}
