/*
 * A widget anchored to the UI root that starts hidden. Show and Close only toggle its game object,
 * and Release destroys that object.
 */
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Shared.BlockingCollider
{
    public class BlockingCollider : TestableComponent, IBlockingCollider
    {
        [Specify]
        private UIWidget _blockingCollider;

        public BlockingCollider([Resource("Prefabs/View/Shared/BlockingCollider", ScenePath = "UI Root/Tutorial")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _blockingCollider.SetUnifiedAnchor(uiRootInheritor.Transform);
            // Stays hidden after construction until Show is called.
            Obj.SetActive(false);
        }

        public void Close()
        {
            Obj.SetActive(false);
        }

        public void Show()
        {
            Obj.SetActive(true);
        }

        public IList<IReleasable> Release()
        {
            Obj.Destroy();
            return null;
        }
    }
}
