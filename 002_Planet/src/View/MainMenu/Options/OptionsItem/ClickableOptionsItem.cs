/*
 * Adds a click area to an options row. A box collider's click is forwarded as the Clicked event
 * through an overridable hook. The collider is resized to cover the label text plus the icon
 * whenever the name changes, and it is switched on and off together with the row's Enabled state.
 */
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    public abstract class ClickableOptionsItem : OptionsItem
    {
        [Specify("")] private BoxCollider _collider;

        protected ClickableOptionsItem(TestableGameObject obj) : base(obj)
        {
            UIEventListener.Get(_collider.gameObject).onClick += go => ItemOnClick();
        }

        public event Action Clicked;

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                _collider.size = new Vector2(Label.printedSize.x + Icon.width, Icon.height);
                // The center is offset by half the size to the right and down, so the box starts
                // at the row's origin and extends rightwards and downwards from it.
                _collider.center = new Vector3(_collider.size.x*0.5f, _collider.size.y*-0.5f);
            }
        }

        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                _collider.enabled = value;
                base.Enabled = value;
            }
        }

        private void ItemOnClick()
        {
            OnClicked();
        }

        protected virtual void OnClicked()
        {
            if (Clicked != null) Clicked();
        }
    }
}
