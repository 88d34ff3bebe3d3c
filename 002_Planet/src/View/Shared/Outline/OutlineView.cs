/*
 * Pooled UI outline whose sprite can be anchored to any transform. The pool activates it on
 * retrieval and deactivates it on return, and the constructor resets its scale to one.
 */
using Planet.View.Game.Shared;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Outline
{
    public class OutlineView : RuntimeInstantiatedItem, IOutlineView
    {
        [Specify] private UISprite _outlineSprite;

        public OutlineView([Resource("Prefabs/View/Shared/Outline", ScenePath = "UI Root/Tutorial/Outline")] TestableGameObject obj) : base(obj)
        {
            Obj.Transform.LocalScale = Vector3.one;
        }

        public void SetAnchor(ITransform transform)
        {
            _outlineSprite.SetAnchor(transform.Transform);
        }

        public void OnGetFromPool()
        {
            Obj.SetActive(true);
        }

        public void OnPutToPool()
        {
            Obj.SetActive(false);
        }
    }
}
