/*
 * Base options row made of an icon and a label. Enabled tints both of them white or mid-grey, and
 * Name reads and writes the label text. Each subclass decides how SetValue interprets its
 * argument.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    public abstract class OptionsItem : TestableComponent
    {
        private bool _enabled;
        [Specify("")] private UISprite _icon;
        [Specify("Label")] private UILabel _label;
        protected readonly Color DisabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
        protected readonly Color EnabledColor = new Color(1f, 1f, 1f, 1f);

        protected OptionsItem(TestableGameObject obj) : base(obj)
        {
        }

        public virtual bool Enabled
        {
            get { return _enabled; }
            set
            {
                // The getter returns this flag rather than reading the colors back. Subclasses
                // override Enabled and call this setter so that the tint stays in step with their
                // own state.
                _enabled = value;
                Color color = (value) ? EnabledColor : DisabledColor;

                Icon.color = color;
                Label.color = color;
            }
        }

        public UISprite Icon
        {
            get { return _icon; }
        }

        protected UILabel Label
        {
            get { return _label; }
        }

        public virtual string Name
        {
            get { return Label.text; }
            set { Label.text = value; }
        }

        public abstract void SetValue(object value);
    }
}
