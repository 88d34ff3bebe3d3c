/*
 * An options row that shows a player skin preview next to its label. Clicks on either the row
 * collider or the preview raise the inherited Clicked event. Enabled also greys out the preview
 * and switches its collider on or off.
 */
using Planet.Tools;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    internal class SkinOptionsItem : ClickableOptionsItem
    {
        [Specify("Value", CreateIfMissing = true)] private PlayerIcon _value;

        public SkinOptionsItem(TestableGameObject obj)
            : base(obj)
        {
            _value.Clicked += ValueOnClicked;
        }

        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                _value.SetColor(value ? Color.white : Color.gray);
                _value.ColliderEnabled = value;
            }
        }

        private void ValueOnClicked()
        {
            OnClicked();
        }

        public void EnableAnimation()
        {
            _value.SetAnimationState(true);
        }

        public void StartAnimation()
        {
            _value.SetAnimationState(true);
        }

        public override void SetValue(object value)
        {
            // Expects a pair whose second element pairs a texture with a vector. The string in the
            // first element is ignored here, and a value of any other type makes the cast throw.
            Couple<string, Couple<Texture2D, Vector2>> skinEntry = (Couple<string, Couple<Texture2D, Vector2>>) value;
            Couple<Texture2D, Vector2> skinTexture = skinEntry.Second;
            _value.Initialize(skinTexture.First, skinTexture.Second);
        }
    }
}
