/*
 * A chat log window that shows player messages in a scrollable table, reuses message objects and
 * lets the user resize it by dragging a corner. WidgetOnChange finishes setup on its second firing
 * by measuring the widget, sizing the clip region and collider, recording the initial dead area
 * and scale, and setting _initialized; until then Add returns null. Add reuses the oldest message
 * when full, otherwise a cached one, otherwise a new one from the factory. It grows the background
 * until the maximum height, then anchors it and shows the resize corner. Scroll events and
 * timestamps decide when auto-scroll and the original size come back.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Controller;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow
{
    internal class ChatMessagesWindowView : OnScreenMessagesWindowView, IChatMessagesWindowView
    {
        /// <summary>
        /// Compared with differences of Time.time, so in seconds: 60 seconds after the user last
        /// scrolled, a new message snaps the view back.
        /// </summary>
        private const int AutoscrollResetDelay = 60;
        /// <summary>
        /// Seconds since the last corner drag or scroll during a resize, after which a new message
        /// restores the initial size.
        /// </summary>
        private const int ResetSizeDelay = 30;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IPoolableFactory<IOnScreenMessage> _onScreenMessageFactory;
        private readonly Color _selectedArrowColor = Color.white;
        private readonly Color _unselectedArrowColor = new Color(1f, 1f, 1f, 0.6f);
        private float _autoScrollDisablingTime;
        private int _backgroundMaxHeight;
        private Vector3 _collidersScreenPos;
        private Rect _initialDeadArea;
        private Vector2 _initialWidgetScale;
        private bool _initialized = false;
        private bool _isAutoScrollEnabled = true;
        private bool _maxHeightReached;
        private bool _newMessageArrived;
        private Vector2 _maxSize;
        private int _maxVisibleSize;
        private Vector2 _collidersSize;
        /// <summary>
        /// float.MaxValue means no resize is pending: Time.time minus it is negative, so the delay
        /// check in Add never passes.
        /// </summary>
        private float _widgetSizeChangingTime = float.MaxValue;
        /// <summary>
        /// Setup in WidgetOnChange runs when this reaches 2. It is then set back to 1, so a handler
        /// hooked again by SetOffset re-runs setup on its next firing.
        /// </summary>
        private int _wingetOnChangeFiresCount = 0;
        private AnchorAdvanced _anchorAdvanced;
        [Specify("Corner")]
        private UISprite _corner;
        [Specify("Background")]
        private UISprite _background;
        [Specify("Background")]
        private BoxCollider _boxCollider;
        [Specify("ScrollView")]
        private UIPanel _uiPanel;
        [Specify("ScrollView")]
        private UIScrollViewAdv _uiScrollView;
        [Specify("ScrollView/Items")]
        private UITablePositioned _uiTable;

        public ChatMessagesWindowView([Resource("Prefabs/View/Game/HUD/ChatMessagesWindow", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, 
            IPoolableFactory<IOnScreenMessage> onScreenMessageFactory, IDelayedStartLauncher delayedStartLauncher) : base(obj)
        {
            _onScreenMessageFactory = onScreenMessageFactory;
            _delayedStartLauncher = delayedStartLauncher;
            _uiScrollView.BottomReached += UIScrollViewOnBottomReached;
            _uiScrollView.MovedBottom += UIScrollViewOnMovedBottom;
            _background.SetUnifiedAnchor();
            _corner.color = _unselectedArrowColor;
            _corner.enabled = false;
            UIEventListener.Get(_corner.gameObject).onPress += CornerOnPress;
            UIEventListener.Get(_corner.gameObject).onDrag += CornerOnDrag;
        }

        public event Action<IOnScreenMessage> MessageClicked;
        public event Action<bool> Resizing;
        public event Action ViewAreaShrunk;

        public void Add(long playerId, string playerName, string message)
        {
            // Stores the player id on the message so MessageClicked handlers can tell who sent it;
            // nothing is stored when Add returns null before setup.
            var onScreenMessage = Add(string.Format("{0}> {1}", playerName, message));
            if (onScreenMessage != null)
            {
                onScreenMessage.Metadata = playerId;
            }
        }

        public override IOnScreenMessage Add(string message, Color color)
        {
            if (!_initialized) return null;

            // Remembered so that SetEnabled repositions the table and scroll when the window is
            // shown again.
            if (!IsShown) _newMessageArrived = true;

            IOnScreenMessage newMessage;
            int msgsInUseCount = MessageInUse.Count;
            bool isFull = msgsInUseCount == MaxVisibleMessagesCount;

            if (isFull) //if there are no such elements in use, Message window is full
            {
                // MessageInUse is sorted by Id and Ids only grow until Clear, so Values[0] is the
                // oldest message; it is removed and reused as the newest.
                newMessage = MessageInUse.Values[0];
                MessageInUse.Remove(newMessage.Id);
            }
            else if (MessageInCache.Count > 0)
            {
                newMessage = MessageInCache.Pop();
            }
            else
            {
                newMessage = _onScreenMessageFactory.Create();
                newMessage.SetScrollView(_uiScrollView);
                newMessage.Clicked += OnMessageClicked;
            }

            // Id++ gives the reused object the highest key, so it sorts last when it is added
            // back.
            newMessage.Initialize(message, Id++, true, color, MessagePivot, MessageWith, MaxLinesCount, new UnityTransform(_uiTable.gameObject), false, (int)_collidersSize.x);
            newMessage.SetColliderWidth(_boxCollider.size.x - _uiTable.transform.localPosition.x);

            // When full and the user has scrolled away: if the oldest remaining message is still
            // visible, the table is relaid and the scrollbar set to 0. Otherwise the new message
            // is just placed after the current last one (newMessage is not in the list yet) to
            // keep the user's view from shifting.
            if (isFull && !_isAutoScrollEnabled)
            {
                if (_uiPanel.IsVisible(MessageInUse.Values[0].CachedTransform.Position))
                {
                    _uiTable.Reposition();
                    _uiScrollView.verticalScrollBar.value = 0;
                }
                else
                {
                    newMessage.SetAfter(MessageInUse.Values[MessageInUse.Count - 1]);
                }
            }
            else
            {
                _uiTable.Reposition();
            }

            _uiScrollView.UpdateScrollbars();
            MessageInUse.Add(newMessage.Id, newMessage);

            // Assumes every message is as tall as the new one, e.g. 5 messages of height 20 give
            // 100.
            int msgsInUseHeight = UnityEngine.MathU.FloorToInt((float)MessageInUse.Count*newMessage.Size.y);
            // Once true this stays set until Clear.
            if (!_maxHeightReached)
                _maxHeightReached = msgsInUseHeight > _backgroundMaxHeight || _background.height == _backgroundMaxHeight;

            if (_maxHeightReached)
            {
                if (IsNeedToResetPosition()) _uiScrollView.Reset();
                // Restores the original size only after more than 30 seconds since the last resize
                // activity; while no resize is pending the float.MaxValue marker keeps this false.
                if (Time.time - _widgetSizeChangingTime > ResetSizeDelay)
                {
                    ResetSize();
                }
                // The first time the maximum is reached, the panel and background are anchored to
                // the widget and the resize corner appears.
                if (!_background.HasAnchors())
                {
                    _uiPanel.SetAnchor(Widget.cachedTransform);
                    _background.SetAnchor(Widget.cachedTransform);
                    _corner.enabled = true;
                }
            }
            else
            {
                if (!_background.enabled) _background.enabled = true;
                // The background follows the content height but jumps to the maximum once another
                // message would overflow, e.g. max 200, content 190 and message 20 give 200.
                _background.height = msgsInUseHeight + newMessage.Size.y > _backgroundMaxHeight ? _backgroundMaxHeight : msgsInUseHeight;
            }
            return newMessage;
        }

        /// <summary>
        /// Returns the window to its state right after setup: original size, hidden corner,
        /// unlatched height, all messages cached, Id counter at 0, auto-scroll on and scroll
        /// position reset.
        /// </summary>
        public void Clear()
        {
            ResetSize();
            _corner.enabled = false;
            _maxHeightReached = false;
            _background.SetUnifiedAnchor();

            var allMessages = new List<IOnScreenMessage>(MessageInUse.Values); // Prevents collection modification

            foreach (var messageInUse in allMessages)
            {
                CacheChatMessage(messageInUse);
            }

            _background.enabled = false;
            _background.height = 0;
            _uiPanel.transform.localPosition = Vector3.zero;
            _uiPanel.clipOffset = Vector2.zero;
            Id = 0;
            _isAutoScrollEnabled = true;
            _uiScrollView.ResetPosition();
            _uiScrollView.UpdateScrollbars();
        }

        /// <summary>
        /// The anchor is rebuilt and applied (after a delay of 100) on every call; the sizes and
        /// background setup below apply only until setup has completed.
        /// </summary>
        public void Initialize(int width, Vector2 collidersSize, int maxMessagesCount, int maxLinesCount, Vector2 maxSize, int maxVisibleSize, 
            Transform bottomParent, UISprite parent)
        {
                _anchorAdvanced =
                    new AnchorAdvanced(parent.cachedTransform, parent.cachedTransform, bottomParent, parent.cachedTransform,
                        new[] { 0, UnityEngine.MathU.CeilToInt(width), 0, 0 }, NGUIExtensions.AnchorRelative.LeftTopBottom);
                _delayedStartLauncher.PerformAction(() => Widget.SetAnchorAdvanced(_anchorAdvanced), 100);
            if (_initialized) return;
            _maxSize = maxSize;
            _maxVisibleSize = maxVisibleSize;
            _collidersSize = collidersSize;
            // Message width is the window width minus the table's x offset, e.g. 300 - 10 = 290.
            Initialize(UnityEngine.MathU.FloorToInt(width - _uiTable.transform.localPosition.x), maxMessagesCount, maxLinesCount, UIWidget.Pivot.Left);
            _background.height = 0;
            _background.width = width;
            _background.enabled = false;
       }

        public override void OnDestroy()
        {
            _uiScrollView.BottomReached -= UIScrollViewOnBottomReached;
            _uiScrollView.MovedBottom -= UIScrollViewOnMovedBottom;
            _uiScrollView.MovedTop -= UIScrollViewOnMovedTop;
            base.OnDestroy();
        }

        /// <summary>
        /// Clears any pending resize first. It returns early if setup has not yet recorded a dead
        /// area (width 0) or the scale is already the initial one. Otherwise it restores the dead
        /// area, scale, box collider and message collider widths, and raises Resizing(true).
        /// </summary>
        public void ResetSize()
        {
            _widgetSizeChangingTime = float.MaxValue;
            if (Math.Abs(_initialDeadArea.width) < float.Epsilon ||
                Widget.GetVector2Scale(false) == _initialWidgetScale) return;
            DeadArea = _initialDeadArea;
            Widget.SetVector2Scale(_initialWidgetScale);
            // The initial dead area is in screen units; multiplying by NGUIScreenRatio converts it
            // back to widget units for the collider.
            Vector2 backgroundSize = _initialDeadArea.size*Tools.Tools.NGUIScreenRatio;
            _boxCollider.SetSize(backgroundSize);
            foreach (var messageInUse in MessageInUse)
            {
                messageInUse.Value.SetColliderWidth(backgroundSize.x - _uiTable.transform.localPosition.x);
            }
            OnResizing(true);
        }

        public void Scroll(float val)
        {
            _uiScrollView.Scroll(val);
        }

        /// <summary>
        /// Only after setup: hooks WidgetOnChange again, reapplies the stored anchor and toggles
        /// the widget off, with the re-enable left to the delayed launcher.
        /// </summary>
        public void SetOffset()
        {
            if (!_initialized) return;
            Widget.onChange += WidgetOnChange;
            Widget.SetAnchorAdvanced(_anchorAdvanced);
            Widget.enabled = false;
            _delayedStartLauncher.PerformAction(() => Widget.enabled = true, 0);
        }

        /// <summary>
        /// Rightward drags widen the window and downward drags heighten it. An axis whose new size
        /// would reach _maxSize is frozen. E.g. size (300,200), max (400,300) and delta (120,-10):
        /// x would be 420 so it stays 300, giving (300,210). The timestamp starts the
        /// ResetSizeDelay countdown.
        /// </summary>
        private void CornerOnDrag(GameObject go, Vector2 delta)
        {
            delta = delta.ToNGUIDimensions();
            Vector2 size = Widget.GetVector2Scale(false);
            var newSize = new Vector2(size.x + delta.x, size.y - delta.y);
            if (newSize.x >= _maxSize.x) delta.x = 0;
            if (newSize.y >= _maxSize.y) delta.y = 0;
            newSize = new Vector2(size.x + delta.x, size.y - delta.y);
            Widget.SetVector2Scale(newSize);
            _widgetSizeChangingTime = Time.time;
        }

        /// <summary>
        /// Resizing is raised on both press and release, with false on press. On release, the dead
        /// area is rebuilt in screen units (negative height because it extends down from the stored
        /// screen position), and the colliders become 90% of the background width. If either axis
        /// is smaller than the initial scale, the size is reset, and ViewAreaShrunk is also raised
        /// below 20% of the initial area.
        /// </summary>
        private void CornerOnPress(GameObject go, bool state)
        {
            _corner.color = state ? _selectedArrowColor : _unselectedArrowColor;
            var reopen = false;
            if (!state)
            {
                DeadArea = new Rect(_collidersScreenPos.x, _collidersScreenPos.y, _background.width/Tools.Tools.NGUIScreenRatio,
                    -_background.height/Tools.Tools.NGUIScreenRatio);
                var widgetSize = new Vector2(UnityEngine.MathU.Abs(DeadArea.width), UnityEngine.MathU.Abs(DeadArea.height));
                Vector2 initialAreaSize = new Vector2(UnityEngine.MathU.Abs(_initialDeadArea.width), UnityEngine.MathU.Abs(_initialDeadArea.height));
                // A height within _maxVisibleSize counts as reopened, as does any reset below;
                // either clears the pending size reset.
                reopen = widgetSize.y <= _maxVisibleSize;
                _boxCollider.SetSize(_background.width*0.9f, _background.height);
                foreach (var messageInUse in MessageInUse)
                {
                    messageInUse.Value.SetColliderWidth(_background.width * 0.9f - _uiTable.transform.localPosition.x);
                }
                if (widgetSize.x <= _initialWidgetScale.x/Tools.Tools.NGUIScreenRatio ||
                    widgetSize.y <= _initialWidgetScale.y/Tools.Tools.NGUIScreenRatio)
                {
                    if (widgetSize.x <= initialAreaSize.x*0.2f || widgetSize.y <= initialAreaSize.y*0.2f)
                        OnViewAreaShrunk();
                    ResetSize();
                    reopen = true;
                }
                if (reopen)
                {
                    _widgetSizeChangingTime = float.MaxValue;
                }
            }
            // A visible scrollbar means content overflows, so the view returns to auto-scrolling.
            if (_uiScrollView.ScrollBarIsVisible)
            {
                _isAutoScrollEnabled = true;
                _uiScrollView.Reset();
            }
            OnResizing(reopen);
        }

        /// <summary>
        /// Reaching the bottom turns auto-scroll back on.
        /// </summary>
        private void UIScrollViewOnBottomReached()
        {
            _isAutoScrollEnabled = true;
        }

        /// <summary>
        /// Turns auto-scroll off and records when. If a resize is pending, its countdown restarts
        /// so the size is not reset while the user is scrolling.
        /// </summary>
        private void UIScrollViewOnMovedBottom()
        {
            _isAutoScrollEnabled = false;
            _autoScrollDisablingTime = Time.time;
            if (_widgetSizeChangingTime < float.MaxValue) _widgetSizeChangingTime = Time.time;
        }

        private void UIScrollViewOnMovedTop()
        {
            if (!_isAutoScrollEnabled)
            {
                _autoScrollDisablingTime = Time.time;
                if (_widgetSizeChangingTime < float.MaxValue) _widgetSizeChangingTime = Time.time;
            }
        }

        protected override void WidgetOnChange()
        {
            _wingetOnChangeFiresCount++;
            if (_wingetOnChangeFiresCount == 2)
            {
                _backgroundMaxHeight = Widget.height;
                _collidersSize = new Vector2(_collidersSize.x, _backgroundMaxHeight);
                // The clip region is centered at half the width and minus half the height, so it
                // extends right and down from the widget's top-left corner; the collider center
                // below uses the same layout.
                _uiPanel.baseClipRegion = new Vector4(Widget.width*0.5f, -_collidersSize.y*0.5f, Widget.width,
                    _collidersSize.y);
                _uiPanel.clipOffset = Vector2.zero;
                _boxCollider.size = new Vector3(_collidersSize.x, _collidersSize.y, _boxCollider.size.z);
                _boxCollider.center = new Vector3(_boxCollider.size.x*0.5f,
                    _boxCollider.size.y*-0.5f, _boxCollider.center.z);

                // Unhooked and unanchored after measuring, so later corner drags are not
                // overridden by the anchor.
                Widget.onChange -= WidgetOnChange;
                Widget.SetAnchor((Transform)null);

                DeadArea = Widget.GetWidgetRect();
                // The collider size is divided by NGUIScreenRatio to give screen units, and the
                // result is kept as the baseline for ResetSize and for the shrink checks in
                // CornerOnPress.
                _initialDeadArea = DeadArea = new Rect(DeadArea.x, DeadArea.y, _boxCollider.size.x/Tools.Tools.NGUIScreenRatio,
                    _boxCollider.size.y/Tools.Tools.NGUIScreenRatio);
                _collidersScreenPos = _background.anchorCamera.WorldToScreenPoint(_background.transform.position);
                _initialWidgetScale = Widget.GetVector2Scale(false);
                _wingetOnChangeFiresCount = 1;
                _initialized = true;
                OnReady();
            }
        }

        private void OnMessageClicked(IOnScreenMessage message)
        {
            if (MessageClicked != null) MessageClicked(message);
        }

        protected virtual void OnResizing(bool state)
        {
            Action<bool> handler = Resizing;
            if (handler != null) handler(state);
        }

        protected virtual void OnViewAreaShrunk()
        {
            Action handler = ViewAreaShrunk;
            if (handler != null) handler();
        }

        /// <summary>
        /// True when auto-scroll is on, or when more than AutoscrollResetDelay seconds have passed
        /// since the user scrolled away.
        /// </summary>
        private bool IsNeedToResetPosition()
        {
            return _isAutoScrollEnabled || Time.time - _autoScrollDisablingTime > AutoscrollResetDelay;
        }

        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);
            // Messages that arrived while hidden were not laid out for display, so the table is
            // relaid on show, and scrolled back only if auto-scroll allows it and the window is at
            // maximum height.
            if (value && _newMessageArrived)
            {
                _newMessageArrived = false;
                _uiTable.Reposition();
                if (IsNeedToResetPosition() && _maxHeightReached)
                {
                    _uiScrollView.ResetPosition();
                }
            }
        }
    }
}
