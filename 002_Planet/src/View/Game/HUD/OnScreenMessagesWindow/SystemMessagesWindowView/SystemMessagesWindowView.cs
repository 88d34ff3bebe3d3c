/*
 * Shows system messages in a HUD window anchored to the hotbar, using a fixed pool of message
 * widgets. Initialize fills the pool once from the factory and pushes every widget into the cache.
 * Add takes a widget from the cache, or reuses an entry from MessageInUse when the window is full.
 * It gives the widget a new Id, schedules its return to the cache after the show time and lays the
 * window out again. Reposition stacks the in-use messages from the last key to the first, starting
 * at _firstItemPosition. Both the timers and SetEnabled send widgets back through
 * CacheChatMessage, which lays out the remaining messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.OnScreenMessage;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView
{
    internal class SystemMessagesWindowView : OnScreenMessagesWindowView, ISystemMessagesWindowView
    {
        /// <summary>
        /// Never assigned in this class; the constructor wraps it as the parent transform for every
        /// message widget.
        /// </summary>
        [Specify("Items")]
        private GameObject _items;
        private readonly IHotbarView _hotbarView;
        private readonly IPoolableFactory<IOnScreenMessage> _onScreenMessageFactory;
        private readonly UnityTransform _systemMessagesParent;
        /// <summary>
        /// Local position of the first message placed by Reposition; y is 11 plus whatever
        /// SetVerticalOffset last gave.
        /// </summary>
        private Vector3 _firstItemPosition = new Vector3(0, 11);
        /// <summary>
        /// Seconds a shown message stays before it is cached again; Initialize replaces the default
        /// of 5, and it is multiplied by 1000 for the timer.
        /// </summary>
        private int _showTimeInSecs = 5;
        private readonly object _lock = new object();

        public SystemMessagesWindowView([Resource("Prefabs/View/Game/HUD/SystemMessagesWindow", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IPoolableFactory<IOnScreenMessage> onScreenMessageFactory, IHotbarView hotbarView,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _onScreenMessageFactory = onScreenMessageFactory;
            _hotbarView = hotbarView;
            DropWidgetsAnchor = false;
            _systemMessagesParent = new UnityTransform(_items);
        }

        public override IOnScreenMessage Add(string message, Color color)
        {
            IOnScreenMessage messageToBeAdded;
            // Only Add takes this lock, so the pool and the in-use list change as one step per
            // added message.
            lock (_lock)
            {
                // With the window full, an in-use message is recycled instead. Its pending timer
                // is stopped first so the old callback cannot cache it while it shows the new
                // text.
                if (MessageInUse.Count == MaxVisibleMessagesCount)
                {
                    var last = MessageInUse.Last();
                    messageToBeAdded = last.Value;
                    messageToBeAdded.StopAllDelayedInvocations();
                    MessageInUse.Remove(messageToBeAdded.Id);
                }
                else
                {
                    // Neither full nor with a pooled widget left: the error is logged and null is
                    // returned, so callers must check the result.
                    if (MessageInCache.Count <= 0)
                    {
                        Logger.LogError(Logger.LogComponents.GUI, "MessageInCache is empty!");
                        return null;
                    }

                    messageToBeAdded = MessageInCache.Pop();
                }

                // Id-- passes the current Id and then lowers it, so each message gets a key below
                // every earlier one.
                messageToBeAdded.Initialize(message, Id--, IsShown, color, MessagePivot, MessageWith, MaxLinesCount, _systemMessagesParent, true, 0);

                // A hidden window starts no timer; SetEnabled(true) starts one later for every
                // message in use.
                if (IsShown)
                {
                    messageToBeAdded.Cache(CacheChatMessage, _showTimeInSecs * 1000);
                }

                MessageInUse.Add(messageToBeAdded.Id, messageToBeAdded);
                Reposition();
            }
            return messageToBeAdded;
        }

        /// <summary>
        /// Returns at once if the factory has already produced items, so only the first call builds
        /// the pool. Example: maxMessagesCount 4 creates four widgets with empty text, and each one
        /// enters the cache through CacheChatMessage.
        /// </summary>
        public void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot)
        {
            if (_onScreenMessageFactory.Any())
            {
                return;
            }
            base.Initialize(_hotbarView.Widget.width, maxMessagesCount, maxLinesCount, pivot);
            _showTimeInSecs = showTimeInSecs;

            for (var i = 0; i < maxMessagesCount; i++)
            {
                var itemCache = _onScreenMessageFactory.Create();
                itemCache.Initialize(string.Empty, Id--, IsShown, Color.yellow, MessagePivot, MessageWith, MaxLinesCount, _systemMessagesParent, true, 0);
                CacheChatMessage(itemCache);
            }
        }

        /// <summary>
        /// Sets y absolutely rather than adding to it; the new position applies at the next
        /// Reposition.
        /// </summary>
        public void SetVerticalOffset(int verticalOffset)
        {
            _firstItemPosition.y = 11 + verticalOffset;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Clears the cache after the base teardown so no pooled widget stays referenced.
            MessageInCache.Clear();
        }

        /// <summary>
        /// The last key is placed at _firstItemPosition, and each earlier key is placed after the
        /// one before it in the loop.
        /// </summary>
        public void Reposition()
        {
            IOnScreenMessage previous = null;
            for (var i = MessageInUse.Keys.Count - 1; i >= 0; --i)
            {
                var key = MessageInUse.Keys[i];
                var current = MessageInUse[key];
                if (previous == null)
                {
                    current.SetLocalPosition(_firstItemPosition);
                }
                else
                {
                    current.SetAfter(previous);
                }
                previous = current;
            }
        }

        /// <summary>
        /// Serves both as the timer callback and as the pool filler in Initialize; the remaining
        /// messages are laid out again only when a real message was passed.
        /// </summary>
        protected override void CacheChatMessage(IOnScreenMessage onScreenMessage)
        {
            base.CacheChatMessage(onScreenMessage);
            if (onScreenMessage != null)
            {
                Reposition();
            }
        }

        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);

            foreach (var onScreenMessage in MessageInUse.Values)
            {
                var msg = onScreenMessage;
                msg.Enabled = value;
                if (value)
                {
                    // Showing the window restarts the full show time for every visible message;
                    // the timer is held by each message itself, so each callback caches its own message.
                    msg.StopAllDelayedInvocations();
                    msg.Cache(CacheChatMessage, _showTimeInSecs * 1000);
                }
            }

            // Layout is refreshed only when the window is shown.
            if (value)
            {
                Reposition();
            }
        }

        /// <summary>
        /// After the base handles the change, the widget is anchored to the hotbar again.
        /// </summary>
        protected override void WidgetOnChange()
        {
            base.WidgetOnChange();
            Widget.SetAnchor(_hotbarView.Widget.cachedTransform);
        }
    }
}
