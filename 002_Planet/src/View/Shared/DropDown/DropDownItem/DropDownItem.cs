/*
 * One row of a drop-down list: a clickable background that can be shaded light or dark, an icon, a
 * name label and a selection marker. Initialize names the object after the model's ToString and
 * stores the model, which Clicked then carries back to subscribers. The pool hooks enable the row
 * when it is taken out, and disable it and drop its subscribers when it is returned.
 */
using System;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal abstract class DropDownItem<T> : RuntimeInstantiatedItem, IDropDownItem<T>
    {
        [Specify] private UISprite _background;
        [Specify("Icon")] private UISprite _icon;
        [Specify("NameLabel")] private UILabel _nameLabel;
        [Specify("Selection")] private UISprite _selection;

        protected DropDownItem(TestableGameObject obj) : base(obj)
        {
            UIEventListener.Get(_background.gameObject).onClick += go => OnClick();

            // The prefab's own background color becomes the dark shade, so
            // SetLightBackgroundColor(false) restores the original look.
            DarkColor = _background.color;
            LightColor = new Color(0.4f, 0.4f, 0.4f);
        }

        public event Action<T> Clicked;

        public Color LightColor { get; set; }

        public Color DarkColor { get; set; }

        public int Height
        {
            get { return _background.height; }
        }

        public T Model { get; private set; }

        public bool Selected
        {
            set { _selection.enabled = value; }
        }

        public void Initialize(ITransform parent, T model, string name)
        {
            // The model must not be null, because its ToString supplies the object name.
            Initialize(parent, model.ToString());

            _nameLabel.text = name;
            // When no separate sprite name is given, the display name doubles as the icon's sprite
            // name.
            _icon.spriteName = name;
            Model = model;
        }

        public void Initialize(ITransform parent, T model, string name, string spriteName, string backgroundSpriteName = null)
        {
            Initialize(parent, model.ToString());

            _nameLabel.text = name;
            _icon.spriteName = spriteName;
            Model = model;

            // A null or empty name keeps whatever background sprite is already set.
            if (!string.IsNullOrEmpty(backgroundSpriteName))
            {
                _background.spriteName = backgroundSpriteName;
            }
        }

        public void SetAnchor(Transform target)
        {
            _background.leftAnchor.target = target;
            _background.rightAnchor.target = target;
            // Insets the row by one unit from each horizontal side of the target.
            _background.leftAnchor.absolute = 1;
            _background.rightAnchor.absolute = -1;
        }

        public void SetLightBackgroundColor(bool isLight)
        {
            _background.color = isLight ? LightColor : DarkColor;
        }

        public void SetWidth(int width)
        {
            _background.width = width;
        }

        public virtual void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            Clicked = null;
            Enabled = false;
        }

        protected virtual void OnClicked()
        {
            if (Clicked != null) Clicked(Model);
        }

        private void OnClick()
        {
            OnClicked();
        }
    }
}
