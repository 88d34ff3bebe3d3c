/*
 * A base for HUD message windows. Shown messages sit in a SortedList keyed by their Id, and hidden
 * reusable ones on a stack. Initialize stores the layout limits that subclasses pass to each
 * message. Showing is gated by a toggle flag: Show does nothing while it is off, and Toggle
 * switches the window through SetEnabled. Subclasses implement Add(message, color).
 */
using System.Collections.Generic;
using Planet.Tools;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow
{
    internal abstract class OnScreenMessagesWindowView : WidgetView, IOnScreenMessagesWindowViewBase
    {
        protected readonly Stack<IOnScreenMessage> MessageInCache = new Stack<IOnScreenMessage>(5);
        /// <summary>
        /// Sorted by Id, so with increasing Ids Values[0] is the oldest shown message.
        /// </summary>
        protected readonly SortedList<int, IOnScreenMessage> MessageInUse = new SortedList<int, IOnScreenMessage>(5);
        private bool _toggleState = true;

        protected OnScreenMessagesWindowView(TestableGameObject obj) : base(obj)
        {
        }

        protected int Id { get; set; }
        protected int MaxLinesCount { get; private set; }
        protected int MaxVisibleMessagesCount { get; private set; }
        protected UIWidget.Pivot MessagePivot { get; private set; }
        protected int MessageWith { get; private set; }

        protected bool ToggleState
        {
            get { return _toggleState; }
        }

        protected UITablePositioned UITable { get; set; }

        public IOnScreenMessage Add(string message)
        {
            return Add(message, Color.white);
        }

        public abstract IOnScreenMessage Add(string message, Color color);

        /// <summary>
        /// Each call flips visibility; SetToggleState forces the flag on without showing anything.
        /// </summary>
        public void Toggle()
        {
            _toggleState = !_toggleState;
            SetEnabled(_toggleState);
        }

        public void SetToggleState()
        {
            _toggleState = true;
        }

        public override void OnDestroy()
        {
            MessageInUse.Clear();
        }

        public override void Show()
        {
            if (ToggleState)
            {
                SetEnabled(true);
                base.Show();
            }
        }

        /// <summary>
        /// Null is ignored. The Contains check keeps a message from being pushed twice, yet it is
        /// still removed from the in-use list.
        /// </summary>
        protected virtual void CacheChatMessage(IOnScreenMessage onScreenMessage)
        {
            if (onScreenMessage == null) return;
            if (!MessageInCache.Contains(onScreenMessage))
            {
                MessageInCache.Push(onScreenMessage);
                onScreenMessage.Enabled = false;
            }
            MessageInUse.Remove(onScreenMessage.Id);
        }

        protected void Initialize(int width, int maxMessagesCount, int maxLinesCount, UIWidget.Pivot pivot)
        {
            MessageWith = width;
            MaxVisibleMessagesCount = maxMessagesCount;
            MaxLinesCount = maxLinesCount;
            MessagePivot = pivot;
            // The error is only logged; the value is still stored.
            if (MaxVisibleMessagesCount < 1) Logger.LogError("IOnScreenMessagesWnd: MaxVisibleMessagesCount < 1");
        }

        /// <summary>
        /// True calls the widget's Show directly, which skips the toggle check in this class's
        /// Show; false closes the window.
        /// </summary>
        protected virtual void SetEnabled(bool value)
        {
            if (value) base.Show();
            else Close();
        }
    }
}
