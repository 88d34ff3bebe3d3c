/*
 * Turns finger gestures from the static FingerGesturesWrapper events and on-screen control events
 * into gameplay events: camera look, movement, jump and fly, sneak, tap-to-build and
 * hold-to-select-then-dig. Drags, taps and holds that land in a dead area (HUD rects, control
 * rects, and optionally the chat rect) are ignored. Most handlers are gated by the protected
 * Enabled flag, which Enable sets only through a 50 ms delayed action that rechecks _enabled. A
 * held finger runs StationaryBegin, then repeated Stationary calls (select, then dig after 0.45
 * s), then FingerUp. Release must detach the static event handlers, which otherwise keep this
 * instance alive and reacting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Tools;
using Planet.View;
using Planet.View.Game.HUD.Controls;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Controller.Input
{
    public class TouchInputController : IReleasable, ITouchInputController
    {
        /// <summary>
        /// Seconds a finger must stay still on the same block before DigStart is raised; it is also
        /// sent in every DigEventArgs.
        /// </summary>
        const float DigTimeDelay = 0.45f;
        readonly IControlsView _controlsView;
        readonly IDelayedStartLauncher _delayedStartLauncher;
        /// <summary>
        /// Non-chat HUD dead areas; a touch inside any of them blocks drags, taps and holds.
        /// </summary>
        readonly List<Rect> _rects = new List<Rect>();
        /// <summary>
        /// Dead areas of the on-screen controls, reloaded from the controls view each time its
        /// Ready event is handled.
        /// </summary>
        readonly List<Rect> _controlsRects = new List<Rect>();
        /// <summary>
        /// Gates most input handlers; it is set true only by Enable's delayed action and cleared by
        /// StopController.
        /// </summary>
        protected bool Enabled;

        /// <summary>
        /// Records that Enable was requested, so Enable's delayed action does nothing if
        /// StopController ran in the meantime.
        /// </summary>
        bool _enabled;
        /// <summary>
        /// Index of the finger currently held still; only that finger's Stationary events select
        /// and dig; -1 means none.
        /// </summary>
        int _digFinger = -1;
        bool _isBuilding;
        bool _isDigging;
        bool _isSelecting;
        /// <summary>
        /// Finger whose drag rotates the camera, claimed in DragBegin only outside dead areas; -1
        /// means none.
        /// </summary>
        int _dragLookFinger = -1;
        /// <summary>
        /// Accumulated look angles: x is yaw and y is pitch, kept within -89 to 89; Look receives
        /// them swapped as (pitch, yaw).
        /// </summary>
        Vector2 _rotationAngle = Vector2.zero;
        Rect _chatRect;
        bool _checkChatRect = true;
        /// <summary>
        /// Time the current select-dig countdown started, compared against Time.time in the
        /// Stationary handler.
        /// </summary>
        float _timeDigStart;
        /// <summary>
        /// Set from outside through SetAreEqualsPositionFlag; false means the targeted block
        /// changed, which restarts the dig countdown.
        /// </summary>
        bool _isCurrentBlockEqualOldBlock;

        public TouchInputController(IControlsView controlsView, IDelayedStartLauncher delayedStartLauncher)
        {
            _controlsView = controlsView;
            _controlsView.Subscribe();
            _delayedStartLauncher = delayedStartLauncher;
            _controlsView.PositionChanged += ControlsViewOnPositionChanged;
            _controlsView.SneakButtonClick += ControlsViewOnSneakButtonClick;
            _controlsView.Ready += ControlsViewOnReady;
            _controlsView.JumpButtonPress += ControlsViewOnJumpButtonPress;
            FingerGesturesWrapper.DragMove += FingerGesturesWrapperDragMove;
            FingerGesturesWrapper.DragBegin += FingerGesturesWrapperDragBegin;
            FingerGesturesWrapper.DragEnd += FingerGesturesWrapperDragEnd;
            FingerGesturesWrapper.FingerStationaryBegin += FingerGesturesWrapperFingerStationaryBegin;
            FingerGesturesWrapper.FingerStationary += FingerGesturesWrapperFingerStationary;
            FingerGesturesWrapper.FingerStationaryEnd += FingerGesturesWrapperFingerStationaryEnd;
            FingerGesturesWrapper.FingerUp += FingerGesturesWrapperFingerUp;
            FingerGesturesWrapper.Tap += FingerGesturesWrapperOnTap;
            _isCurrentBlockEqualOldBlock = true;
        }

        public void SetControlsDeadAreas(IEnumerable<Rect> rects)
        {
            _controlsRects.Clear();
            // An array argument is used directly; any other sequence is enumerated once into an
            // array before being copied into the list.
            var controlRects = rects as Rect[] ?? rects.ToArray();
            _controlsRects.AddRange(controlRects);
        }

        public void SetDeadAreas(List<Rect> rects)
        {
            // Element 0 becomes the chat rect and the rest are general dead areas, so an empty
            // list throws ArgumentOutOfRangeException; with three rects, _chatRect gets [0] and
            // _rects gets [1] and [2].
            _chatRect = rects[0];
            _rects.Clear();
            for (var i = 1; i < rects.Count; i++)
                _rects.Add(rects[i]);
        }

        public void SetAreEqualsPositionFlag(bool value)
        {
            _isCurrentBlockEqualOldBlock = value;
        }

        public void SetOffset(int offset)
        {
            // Re-arms the one-shot Ready handler so control dead areas are reloaded once the view
            // has applied the new offset; ControlsViewOnReady removes itself after each call.
            _controlsView.Ready += ControlsViewOnReady;
            _controlsView.SetOffset(offset);
        }

        public void Disable()
        {
            StopController();
            _controlsView.Close();
        }

        public void Enable()
        {
            _enabled = true;
            // Enabled turns on after the 50 ms delay, and only if StopController has not cleared
            // _enabled before then; the view is shown at once.
            _delayedStartLauncher.PerformAction(() =>
            {
                if (_enabled)
                    Enabled = true;
            }, 50, true);
            _controlsView.Show();
        }

        public void FinishDig(float elapsedTime)
        {
            // Restarts the countdown at the given time and clears select and dig state as if a new
            // block were targeted, then raises DragBegin with a zero position.
            _timeDigStart = elapsedTime;
            _isSelecting = false;
            _isDigging = false;
            _isCurrentBlockEqualOldBlock = true;
            OnDragBegin(Vector2.zero);
        }

        public void SetJoystickVisibility(bool isVisible)
        {
            _controlsView.Joystick.Visible = isVisible;
        }

        public void SetLeftHandMode(bool isLeftHand)
        {
            _controlsView.SetLeftHandMode(isLeftHand);
            // As in SetOffset, re-arms the one-shot Ready handler so control dead areas are
            // reloaded after the layout switch.
            _controlsView.Ready += ControlsViewOnReady;
        }

        public void SetScale(float buttonsScale, float joysticksScale)
        {
            _controlsView.SetScale(buttonsScale, joysticksScale);
        }

        public void InitializeRotationAngle(Vector2 angle)
        {
            // Input arrives as (pitch, yaw) and is stored as (yaw, pitch); a pitch above 89 is
            // wrapped down by 360, so 350 becomes -10 and fits the -89 to 89 drag clamp.
            _rotationAngle = new Vector2(angle.y, angle.x);
            if (_rotationAngle.y > 89f) _rotationAngle.y -= 360f;
        }              

        public void SetChatDeadAreaEnabled(bool state)
        {
            _checkChatRect = state;
        }

        protected void OnFlyDown(bool state)
        {
            // Fly and sneak notifications are dropped while Enabled is false.
            if (!Enabled) return;
            if (FlyDown != null) FlyDown(state);
        }

        protected void OnFlyModeSet(bool isFlyMode)
        {
            if (!Enabled) return;
            if (FlyModeSet != null) FlyModeSet(isFlyMode);
        }

        void OnFlyUp(bool state)
        {
            if (!Enabled) return;
            if (FlyUp != null) FlyUp(state);
        }

        void OnBuild(Vector2 fingerPosition)
        {
            if (Build != null) Build(fingerPosition);
        }

        void OnDig(Vector2 fingerPosition, DigEventArgs eventArgs)
        {
            if (Dig != null) Dig(fingerPosition, eventArgs);
        }

        void OnDigStart(Vector2 fingerPosition)
        {
            if (DigStart != null) DigStart(fingerPosition);
        }

        void OnDigStop()
        {
            if (DigStop != null) DigStop();
        }

        void OnDragBegin(Vector2 position)
        {
            if (DragBegin != null) DragBegin(position);
        }

        void OnDragEnd(Vector2 position)
        {
            if (DragEnd != null) DragEnd(position);
        }

        void OnDragMove(Vector2 position)
        {
            if (DragMove != null) DragMove(position);
        }

        protected void OnMove(Vector2 vector2)
        {
            if (Move != null) Move(vector2);
        }

        protected virtual void OnReady()
        {
            if (Ready != null) Ready();
        }

        void OnSelect(bool state, Vector2 fingerPosition)
        {
            if (Select != null) Select(state, fingerPosition);
        }

        protected virtual void OnSneakModeSet(bool isSneakMode)
        {
            if (!Enabled) return;
            if (SneakModeSet != null) SneakModeSet(isSneakMode);
        }

        void ControlsViewOnJumpButtonPress(bool state)
        {
            OnFlyUp(state);
        }

        void ControlsViewOnPositionChanged(Vector2 vector2)
        {
            OnMove(vector2);
        }

        void ControlsViewOnReady()
        {
            // Unsubscribes itself so each subscription handles a single Ready, then reloads
            // control dead areas before forwarding Ready.
            _controlsView.Ready -= ControlsViewOnReady;
            SetControlsDeadAreas(_controlsView.DeadAreas);
            OnReady();
        }

        void ControlsViewOnSneakButtonClick()
        {
            // Toggles the view's sneak state and reports the new value; while disabled, the report
            // is dropped but the toggle still happens.
            _controlsView.IsSneakMode = !_controlsView.IsSneakMode;
            OnSneakModeSet(_controlsView.IsSneakMode);
        }

        void FingerGesturesWrapperDragBegin(int fingerIndex, Vector2 position, Vector2 delta)
        {
            if (!Enabled) return;
            // A drag that starts in a dead area, such as on the joystick, never claims the look
            // finger and so cannot rotate the camera.
            if (!CanAction(position)) return;
            _dragLookFinger = fingerIndex;
        }

        void FingerGesturesWrapperDragEnd(int fingerIndex, Vector2 position, Vector2 delta)
        {
            if (!Enabled) return;
            // Any finger's drag end raises DragEnd and clears dig state, not only the look
            // finger's.
            if (_dragLookFinger == fingerIndex) _dragLookFinger = -1;
            OnDragEnd(position);
            _isDigging = false;
            _isCurrentBlockEqualOldBlock = true;
        }

        void FingerGesturesWrapperDragMove(int fingerIndex, Vector2 position, Vector2 delta)
        {
            // With no Look subscriber nothing accumulates, so the stored angle stays unchanged.
            if (Look == null) return;
            if (!Enabled) return;
            if (fingerIndex != _dragLookFinger) return;
            // The vertical delta is inverted, then the delta is scaled by 0.33 on tablets or 0.5
            // otherwise: on a phone, (10, 4) becomes (5, -2), adding 5 to yaw and -2 to pitch
            // before the ±89 clamp.
            delta.y = -delta.y;
            if (DeviceInfo.IsTablet)
            {
                delta *= 0.33f;
            }
            else
            {
                delta *= 0.5f;
            }

            _rotationAngle += delta;
            _rotationAngle.y = MathU.Clamp(_rotationAngle.y, -89f, 89f);
            Look(new Vector3(_rotationAngle.y, _rotationAngle.x));
            // DragMove is raised only while not digging; Look is raised either way.
            if (!_isDigging)
                OnDragMove(position);
        }

        void FingerGesturesWrapperFingerStationary(int fingerIndex, Vector2 fingerPos, float elapsedTime)
        {
            if (!Enabled) return;
            if (!CanAction(fingerPos)) return;
            if (fingerIndex != _digFinger) return;
            // The first call of a hold, or any call while the block-changed flag is false,
            // restarts the countdown and selects again; as long as the flag stays false, every
            // call restarts it.
            if (!_isSelecting || !_isCurrentBlockEqualOldBlock)
            {
                _timeDigStart = Time.time;
                _isSelecting = true;
                OnSelect(true, fingerPos);
            }

            // After more than 0.45 s, digging starts once and the start time is moved to exactly
            // Time.time - 0.45: a hold starting at 10.0 and firing at 10.5 stores 10.05, so
            // elapsed time minus the delay reads zero at dig start.
            if (!_isDigging && Time.time - _timeDigStart > DigTimeDelay)
            {
                _isDigging = true;
                _timeDigStart = Time.time - DigTimeDelay;
                OnDigStart(fingerPos);
            }

            // Dig is raised on every call, even before the delay has passed, so listeners can
            // derive countdown progress from the start time and the delay.
            var eventArgs = new DigEventArgs(_timeDigStart, DigTimeDelay);
            OnDig(fingerPos, eventArgs);
        }

        void FingerGesturesWrapperFingerStationaryBegin(int fingerIndex, Vector2 fingerPos)
        {
            if (!Enabled) return;
            if (!CanAction(fingerPos)) return;
            _digFinger = fingerIndex;
            OnSelect(true, fingerPos);
            // When the block has changed, raises DragBegin with zero and clears digging so the new
            // hold begins a fresh dig.
            if (!_isCurrentBlockEqualOldBlock)
            {
                OnDragBegin(Vector2.zero);
                _isDigging = false;
            }
        }

        void FingerGesturesWrapperFingerStationaryEnd(int fingerIndex, Vector2 fingerPos)
        {
            // Not gated by Enabled, so a lifted finger always frees the dig slot.
            _digFinger = -1;
        }

        /// <summary>
        /// _isCurrentBlockEqualOldBlock is reset at once; the rest of the cleanup is deferred by
        /// 50 ms through the delayed launcher, so a tap's build can mark _isBuilding first.
        /// </summary>
        void FingerGesturesWrapperFingerUp(int i, Vector2 vector2)
        {
            if (!Enabled) return;
            _isCurrentBlockEqualOldBlock = true;
            _delayedStartLauncher.PerformAction(() => ProcessFingerUp(), 50, true);
        }

        void FingerGesturesWrapperOnTap(Vector2 fingerPos)
        {
            if (!Enabled) return;
            if (!CanAction(fingerPos)) return;
            // Taps during a dig are ignored; otherwise Build fires, _isBuilding tells the deferred
            // ProcessFingerUp to skip its DigStop, and DigStop is raised here instead.
            if (_isDigging) return;
            OnBuild(fingerPos);
            _isBuilding = true;
            OnDigStop();
        }

        protected void StopController()
        {
            // Both flags clear at once, so a delayed action queued by Enable finds _enabled false;
            // dig, select and build state resets 50 ms later, while DigStop is raised now.
            _delayedStartLauncher.StopAll();
            _enabled = Enabled = false;
            _delayedStartLauncher.PerformAction(() =>
            {
                _isDigging = false;
                _isSelecting = false;
                _isBuilding = false;
            }, 50, true);
            OnDigStop();
        }
        

        bool CanAction(Vector2 fingerPos)
        {
            // True only when the point lies outside every general and control dead area, and
            // outside the chat rect unless _checkChatRect is false, in which case a touch on chat
            // is allowed.
            if (!Enabled) return false;
            return CheckRects(fingerPos, _rects)
                   && CheckRects(fingerPos, _controlsRects)
                   && !(CheckRect(fingerPos, _chatRect) && _checkChatRect);
        }

        bool CheckRects(Vector2 fingerPos, List<Rect> rects)
        {
            // Returns false at the first rect that contains the point; an empty list returns true.
            for (var i = 0; i < rects.Count; i++)
                if (CheckRect(fingerPos, rects[i]))
                    return false;
            return true;
        }

        static bool CheckRect(Vector2 fingerPos, Rect rect)
        {
            // With allowInverse set to true, rects with negative width or height still match the
            // point.
            return rect.Contains(fingerPos, true);
        }

        void ProcessFingerUp()
        {
            // Skips DigStop when a tap has just built, because the tap handler already raised it;
            // the select and build flags are cleared in every case.
            if (!_isBuilding)
            {
                OnDigStop();
                _isDigging = false;
            }
            _isSelecting = false;
            _isBuilding = false;
        }

        public event Action<Vector2> Build;
        public event Action<Vector2, DigEventArgs> Dig;
        public event Action<Vector2> DigStart;
        public event Action DigStop;
        public event Action<Vector2> DragBegin;
        public event Action<Vector2> DragEnd;
        public event Action<Vector2> DragMove;
        public event Action<Vector3> Look;
        public event Action<Vector2> Move;
        public event Action<bool> FlyUp;
        public event Action<bool> FlyDown;
        public event Action<bool> FlyModeSet;
        public event Action Ready;
        public event Action<bool, Vector2> Select;
        public event Action<bool> SneakModeSet;

        public virtual IList<IReleasable> Release()
        {
            // Detaches every handler attached in the constructor, including the static
            // FingerGesturesWrapper ones, and returns null because nothing else is handed back for
            // release.
            _controlsView.Unsubscribe();
            _controlsView.PositionChanged -= ControlsViewOnPositionChanged;
            _controlsView.SneakButtonClick -= ControlsViewOnSneakButtonClick;
            _controlsView.Ready -= ControlsViewOnReady;
            _controlsView.JumpButtonPress -= ControlsViewOnJumpButtonPress;
            FingerGesturesWrapper.DragMove -= FingerGesturesWrapperDragMove;
            FingerGesturesWrapper.DragBegin -= FingerGesturesWrapperDragBegin;
            FingerGesturesWrapper.DragEnd -= FingerGesturesWrapperDragEnd;
            FingerGesturesWrapper.FingerStationaryBegin -= FingerGesturesWrapperFingerStationaryBegin;
            FingerGesturesWrapper.FingerStationary -= FingerGesturesWrapperFingerStationary;
            FingerGesturesWrapper.FingerStationaryEnd -= FingerGesturesWrapperFingerStationaryEnd;
            FingerGesturesWrapper.FingerUp -= FingerGesturesWrapperFingerUp;
            FingerGesturesWrapper.Tap -= FingerGesturesWrapperOnTap;
            return null;
        }
    }
}
