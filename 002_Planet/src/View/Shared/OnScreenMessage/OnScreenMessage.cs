/*
 * A pooled, clickable text message. Initialize names it by a seven-digit id and sets its text,
 * width, line limit, color, pivot, optional background and click width. SetAfter stacks it beside
 * another message, and clicks on the label raise Clicked with the message itself. Cache schedules
 * a callback with this message after a delay, through a launcher created on first use, and
 * StopAllDelayedInvocations stops what that launcher is running.
 */
using System;
using Planet.Controller;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.OnScreenMessage
{
    public class OnScreenMessage : RuntimeInstantiatedItem, IOnScreenMessage
    {
        public const int LabelHeight = 18;

        public const int BackgroundHeight = 22;
        [Specify("BackgroundSprite")] private UISprite _background;
        [Specify("TextLabel")] private UILabel _label;

        private readonly IFactory<IDelayedStartLauncher> _factory;

        private IDelayedStartLauncher _delayedStartLauncher;

        public OnScreenMessage([Resource("Prefabs/View/Shared/OnScreenMessage")] TestableGameObject obj, IFactory<IDelayedStartLauncher> factory) : base(obj)
        {
            _factory = factory;

            CachedTransform = Obj.Transform;

            UIEventListener.Get(_label.gameObject).onClick += go => LabelOnClick();
        }

        public event Action<IOnScreenMessage> Clicked;

        private IDelayedStartLauncher DelayedStartLauncher
        {
            // The launcher is created only when a delayed action or a stop is first requested, so
            // a message that never uses one never creates one.
            get { return _delayedStartLauncher ?? (_delayedStartLauncher = _factory.Create()); }
        }

        public ITransform CachedTransform { get; private set; }

        public int Id { get; private set; }

        public long Metadata { get; set; }

        public UIWidget.Pivot Pivot
        {
            get { return _label.pivot;}
            set
            {
                _label.pivot = value;
                // Moves the label back to the object's origin, so the new pivot decides how the
                // text lies around that point.
                _label.cachedTransform.localPosition = Vector2.zero;
            }
        }

        public Vector2 Size
        {
            get { return new Vector2(_label.width, _label.height); }
        }

        public string Text
        {
            get { return _label.text; }
            set { _label.text = value; }
        }

        public void Cache(Action<IOnScreenMessage> cacheChatMessage, int delay)
        {
            DelayedStartLauncher.PerformAction(() => cacheChatMessage(this), delay, true);
        }

        public void Initialize(string text, int id, bool isEnabled, Color color, UIWidget.Pivot pivot, int messageWith, int maxLines, ITransform parentTransform, bool withBackground = false, int collidersWidth = 0)
        {
            // For example, id 42 produces the name 0000042.
            Initialize(parentTransform, id.ToString("0000000"));

            Text = text;
            Id = id;

            _label.maxLineCount = maxLines;
            _label.width = messageWith;
            _label.color = color;
            Pivot = pivot;
            Enabled = isEnabled;
            if (withBackground)
            {
                _background.pivot = pivot;
            }
            // The background pivot is only updated when the background will be shown. Its
            // visibility is set on every Initialize, so a pooled message does not keep an earlier
            // setting.
            _background.enabled = withBackground;

            var cold = (BoxCollider)_label.collider;
            cold.size = new Vector3(collidersWidth, cold.size.y, cold.size.z);
            // Centering at half the width makes the collider span from x = 0 to collidersWidth;
            // for example, a width of 200 gives a center of 100.
            cold.center = new Vector3(collidersWidth * 0.5f, cold.center.y, cold.center.z);
        }

        public void SetAfter(IOnScreenMessage onScreenMessage)
        {
            Vector3 currentPos = CachedTransform.LocalPosition;
            float lastPos = onScreenMessage.CachedTransform.LocalPosition.y;
            // Moves further from zero on the side where the neighbour already lies. A neighbour at
            // y = -22 with a 22-high background puts this message at -44, and one at +22 puts it
            // at +44.
            currentPos.y = lastPos + lastPos.Sign()*_background.height;
            CachedTransform.LocalPosition = currentPos;
        }

        public void SetColliderWidth(float width)
        {
            var cold = (BoxCollider)_label.collider;
            cold.center = new Vector2(width*0.5f, cold.center.y);
            cold.size = new Vector2(width, cold.size.y);
        }

        public void SetScrollView(UIScrollView scrollView)
        {
            _label.gameObject.AddComponent<UIDragScrollView>().scrollView = scrollView;
        }

        public void StopAllDelayedInvocations()
        {
            DelayedStartLauncher.StopAll();
        }

        public void OnGetFromPool()
        {
        }

        public void OnPutToPool()
        {
            Enabled = false;
        }

        private void LabelOnClick()
        {
            OnClick();
        }

        private void OnClick()
        {
            if (Clicked != null) Clicked(this);
        }
    }
}
