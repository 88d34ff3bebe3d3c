/*
 * Builds a clickable text row for scrolling lists. Construction stores both fonts and swaps the
 * label fonts on the prefab. Initialize wires the button click, sets the text, the payload and the
 * font, and hooks the row's drag component to the given scroll view. SetAfter and SetBefore stack
 * rows vertically, one button-background height away from a neighbour. The pool hooks hide the row
 * and drop both the external Clicked subscribers and the button subscription, so a pooled row must
 * be Initialized again before reuse.
 */
using System;
using Planet.Enums.View;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Shared.ListItem
{
	public class ListItem : RuntimeInstantiatedItem, IListItem
    {
        protected readonly UIFont NGUIFont;
        protected readonly Font UnityFont;
        private object _value;

        public ListItem([Resource("Prefabs/View/Shared/ListItem")]TestableGameObject obj, [Resource("Fonts/TTF/Arial")]Font unityFont, [Resource("Fonts/MolotFont")]UIFont nguiFont) : base(obj)
        {
            UnityFont = unityFont;
            NGUIFont = nguiFont;

            ((UnityGameObject) obj).obj.transform.ChangeLabelFont();
        }

        public event Action<IListItem> Clicked;

        [Specify] protected virtual UIButtonAdv Button { get; set; }

        [Specify("Label")] protected virtual UILabel Label { get; set; }

        [Specify] protected virtual UIDragScrollView UIDragScrollView { get; set; }

        public string Text
        {
            get { return Label.text; }
        }

        public T GetValue<T>()
        {
            // Returns default(T) instead of throwing when the payload is null or of another type;
            // for example, an int payload read as string yields null.
            return _value is T ? (T) _value : default(T);
        }

        public virtual void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView)
        {
            // Subscribed again on every Initialize, and only OnPutToPool unsubscribes it. Each
            // Initialize should therefore be matched by a return to the pool, or one click raises
            // Clicked more than once.
            Button.Clicked += ButtonOnClicked;
            Initialize(parent, name);
            Label.text = text;
            _value = value;
            SetFontType(fontType);

			UIDragScrollView.scrollView = uiScrollView;
        }

        public void SetAfter(IListItem lastItem)
        {
            if (lastItem == null) return;
            Vector3 currentPos = Obj.Transform.LocalPosition;
            float lastPos = lastItem.Obj.Transform.LocalPosition.y;
            // Places this row directly below the neighbour. For example, a neighbour at y = -40
            // with a 40-high background puts this row at y = -80.
            currentPos.y = lastPos - Button.Background.height;
            Obj.Transform.LocalPosition = currentPos;
        }

        public void SetBefore(IListItem lastItem)
        {
            Vector3 currentPos = Obj.Transform.LocalPosition;
            float lastPos = lastItem.Obj.Transform.LocalPosition.y;
            currentPos.y = lastPos + Button.Background.height;
            Obj.Transform.LocalPosition = currentPos;
        }

        public void OnGetFromPool()
        {
        }

        public void OnPutToPool()
        {
            Obj.SetActive(false);
            Clicked = null;
            Button.Clicked -= ButtonOnClicked;
        }

        private void ButtonOnClicked()
        {
            if (Clicked != null) Clicked(this);
        }

        protected virtual void SetFontType(FontType type)
        {
            switch (type)
            {
                case FontType.Unity:
                    Label.ambigiousFont = UnityFont;
                    break;
                case FontType.NGUI:
                    Label.ambigiousFont = NGUIFont;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
