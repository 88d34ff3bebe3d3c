/*
 * A button that toggles a panel holding a scrollable list of items. Initialize stacks the given
 * items one under another, alternates their background shade, anchors them to the list background,
 * forwards their clicks as Clicked, and sizes the panel to fit them, capped at the prefab's
 * initial height. Update shows a chosen model's sprite and name on the button, closes the panel,
 * and marks as selected only the items whose model equals it. Opening and closing go through
 * SetDropDownState, which raises DropDownStateChanged before toggling the panel.
 */
using System;
using System.Collections.Generic;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown
{
    public class DropDown<T> : TestableComponent
    {
        [Specify("Items/Background")] private UISprite _background;
        [Specify] private UIIconButton _button;
        [Specify("Items")] private UIPanel _itemUIPanel;
        [Specify("Items/Background/Grey/LightGrey")] private UISprite _lightGreyBackground;
        private readonly int _maxHeight;
        [Specify("Items/Background/Grey/LightGrey/List")] private UIPanel _uiPanel;
        [Specify("Items/Background/Grey/LightGrey/List")] private UIScrollView _uiScrollView;
        private List<IDropDownItem<T>> _list;

        public DropDown(TestableGameObject obj) : base(obj)
        {
            // The background height the prefab starts with becomes the cap for the panel height
            // computed in Initialize.
            _maxHeight = MathU.Abs(_background.height);
            ItemsTransform = new UnityTransform(_uiScrollView.gameObject);
            _button.Clicked += ButtonOnClicked;
        }

        public event Action<T> Clicked;
        public event Action<bool> DropDownStateChanged;

        public ITransform ItemsTransform { get; private set; }

        public UISprite Background
        {
            get { return _button.Background; }
        }

        private void ButtonOnClicked()
        {
            // Uses the panel's own active state as the open flag, so no separate field has to be
            // kept in sync with it.
            SetDropDownState(!_itemUIPanel.gameObject.activeSelf);
        }

        private void SkinListDropDownItemOnClicked(T obj)
        {
            OnClicked(obj);
        }

        public void Close()
        {
            if (Enabled)
                SetDropDownState(false);
        }

        public float GetBackgroundHeight()
        {
            return (_background.topAnchor.absolute - _background.bottomAnchor.absolute)/Tools.Tools.NGUIScreenRatio;
        }

        public void Initialize(List<IDropDownItem<T>> list, UIPopupList.Position position)
        {
            _list = list;
            if (list.Count == 0)
            {
                Logger.LogWarning(Logger.LogComponents.GUI, "Amount of IDropDownItem is zero! This shouldn't happen ©");
                return;
            }

            IDropDownItem<T> last = null;

            for (var i = 0; i < list.Count; ++i)
            {
                IDropDownItem<T> item = list[i];

                if (last != null)
                    item.SetAfter(SetAfterDirection.Bottom, last, last.Height);

                // Odd indices get the light shade, so items 0, 1 and 2 come out dark, light and
                // dark.
                item.SetLightBackgroundColor(i%2 > 0);
                item.SetAnchor(_lightGreyBackground.transform);
                item.Clicked += SkinListDropDownItemOnClicked;

                last = item;
            }

            // For example, 4 items of height 30 with a bottom anchor offset of 5 give 4*30 + 5*6 =
            // 150, which is then capped at the initial background height.
            int height = list.Count * last.Height + _lightGreyBackground.bottomAnchor.absolute*6;
            if (height > _maxHeight)
                height = _maxHeight;

            bool isAbove = position == UIPopupList.Position.Above;

            // Above grows the background upward by moving its top anchor; any other position grows
            // it downward through a negative bottom offset.
            if (isAbove)
                _background.topAnchor.absolute = height;
            else
                _background.bottomAnchor.absolute = -height;

            // A one-shot handler: on the first clip move it clears every onClipMove handler and
            // then resets the scroll view's position.
            _uiPanel.onClipMove += a =>
                                   {
                                       _uiPanel.onClipMove = null;
                                       _uiScrollView.ResetPosition();
                                   };
        }

        public void Update(T model, string sprite)
        {
            Update(model, sprite, sprite);
        }

        public void Update(T model, string sprite, string name)
        {
            _button.Icon.spriteName = sprite;
            _button.Label.text = name;
            SetDropDownState(false);

            foreach (IDropDownItem<T> btn in _list)
                btn.Selected = btn.Model.Equals(model);
        }

        protected virtual void OnClicked(T obj)
        {
            if (Clicked != null) Clicked(obj);
        }

        protected virtual void OnDropDownStateChanged(bool state)
        {
            if (DropDownStateChanged != null) DropDownStateChanged(state);
        }

        protected virtual void SetDropDownState(bool value)
        {
            OnDropDownStateChanged(value);
            _itemUIPanel.gameObject.SetActive(value);
        }
    }
}
