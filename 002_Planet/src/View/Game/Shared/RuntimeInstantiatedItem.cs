/*
 * Base for view objects created at runtime. Initialize puts the wrapped game object under a
 * parent, resets its local position, rotation and scale, names it and activates it. Release
 * destroys the object.
 */
using System.Collections.Generic;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.View.Game.Shared;

namespace Planet.View.Game.Shared
{
    public class RuntimeInstantiatedItem : TestableComponent, IRuntimeInstantiatedItem
    {
        #region .ctor

        protected RuntimeInstantiatedItem(TestableGameObject obj) : base(obj)
        {
        }

        #endregion

        #region Methods
        
        public IList<IReleasable> Release()
        {
            Obj.Destroy();
            // Returns null, not a list, so callers get nothing further to release.
            return null;
        }

        protected void Initialize(ITransform parent, string name)
        {
            Obj.Transform.Parent         = parent;
            Obj.Transform.LocalPosition  = UnityEngine.Vector3.zero;
            Obj.Transform.Rotation       = UnityEngine.Quaternion.identity;
            Obj.Transform.LocalScale     = UnityEngine.Vector3.one;
            Obj.name                     = name;
            Obj.SetActive(true);
        }

        #endregion
    }
}
