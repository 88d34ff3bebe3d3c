/*
 * Turns touch and keyboard input into game-level events (move, look, dig, build, select, fly,
 * sneak, escape) that other code subscribes to. Touch events flow only after
 * RegisterTouchInputController wires handlers onto the touch controller.
 * RegisterKeyboardController creates the keyboard service, which Enable and Disable also use. In
 * split control mode, a timer tick raises Select at the screen centre while the service is
 * enabled, and dig, build and select positions are replaced by that centre. Otherwise, dragging
 * drives selection.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Input;
using Planet.Model.Options;
using UnityEngine;

namespace Planet.Service.UserInput
{
    public class UserInputService : Uniject.Interface.IReleasable, IUserInputService
    {
        /// <summary>
        /// Computed once, when the class is first used, from the screen size at that moment; later
        /// resolution changes do not update it.
        /// </summary>
        private static readonly Vector2 ScreenCenter = new Vector2(Screen.width * .5f, Screen.height * .5f);

        protected readonly IInputServiceFactory InputServiceFactory;
        protected readonly IOptions Options;
        private readonly ITimeController _timeController;
        protected IKeyboardInputService KeyboardInputService;
        private readonly ITouchInputController _touchInputController;

        private bool _isLeftHand;
        private bool _isSplitControlMode;
        /// <summary>
        /// Starts from Options.IsFlying and is flipped by KeyboardInputServiceSpaceDoublePressed.
        /// The Left Shift handlers read it to choose between FlyDown and SneakModeSet.
        /// </summary>
        protected bool FlyMode;

        public event Action<bool> FlyUp;
        public event Action<Quaternion> Look;
        public event Action<Vector2> Move;
        public event Action Ready;
        public event Action<bool> SneakModeSet;
        public event Action<Vector2, DigEventArgs> Dig;
        public event Action<Vector2> DigStart;
        public event Action DigStop;
        public event Action<bool, Vector2> Select;
        public event Action<Vector2> Build;
        public event Action<bool> FlyDown;
        public event Action<bool> FlyModeSet;
        public event Action EscapePressed;
        public event Action<bool> UserInputStateChanged;

        public UserInputService(IInputServiceFactory inputServiceFactory, IOptions options, ITimeController timeController, ITouchInputController touchInputController)
        {
            InputServiceFactory = inputServiceFactory;
            Options = options;
            _timeController = timeController;
            _touchInputController = touchInputController;

            // _isSplitControlMode is still false here. A true option therefore subscribes to the
            // tick, and a false option hits the early return and subscribes nothing.
            SetSplitControlMode(Options.IsSplitControlMode);
            FlyMode = Options.IsFlying;
        }

        /// <summary>
        /// While disabled, ticks are ignored rather than unsubscribed, so selection resumes as soon
        /// as Enable runs.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (!Enabled) return;
            OnSelect(true, ScreenCenter);
        }

        public bool Enabled { get; private set; }

        public void SetOffset(int offset)
        {
            _touchInputController.SetOffset(offset);
        }

        /// <summary>
        /// Doing nothing on an unchanged value keeps the tick handler from being added twice. When
        /// leaving split mode, the flag is still true at the OnSelect call, so the release is
        /// reported at the screen centre.
        /// </summary>
        public void SetSplitControlMode(bool isSplitControlMode)
        {
            if (_isSplitControlMode == isSplitControlMode) return;

            if (isSplitControlMode)
                _timeController.Tick += TimeControllerOnTick;
            else
            {
                _timeController.Tick -= TimeControllerOnTick;
                OnSelect(false, Vector3.zero);
            }

            _isSplitControlMode = isSplitControlMode;
        }

        public void SetScale(float buttonsScale, float joysticksScale)
        {
            _touchInputController.SetScale(buttonsScale, joysticksScale);
        }

        public void InitializeRotationAngle(Vector2 angle)
        {
            _touchInputController.InitializeRotationAngle(angle);
        }

        public void SetChatDeadAreaEnabled(bool state)
        {
            _touchInputController.SetChatDeadAreaEnabled(state);
        }

        /// <summary>
        /// In split mode, releases the centred selection first. KeyboardInputService must already
        /// exist from RegisterKeyboardController, or this call fails.
        /// </summary>
        public void Disable()
        {
            Enabled = false;
            if (_isSplitControlMode) OnSelect(false, Vector3.zero);
            _touchInputController.Disable();
            KeyboardInputService.Disable();

            OnUserInputStateChanged(false);
        }

        public void Enable()
        {
            Enabled = true;
            _touchInputController.Enable();
            KeyboardInputService.Enable();

            OnUserInputStateChanged(true);
        }

        /// <summary>
        /// UnregisterTouchInputController removes the same handlers; registering twice would attach
        /// each handler twice.
        /// </summary>
        public virtual void RegisterTouchInputController()
        {
            _touchInputController.FlyUp += OnFlyUp;
            _touchInputController.Look += OnLook;
            _touchInputController.Move += OnMove;
            _touchInputController.SneakModeSet += OnSneakModeSet;
            _touchInputController.Dig += OnDig;
            _touchInputController.DigStart += OnDigStart;
            _touchInputController.DigStop += TouchInputControllerOnDigStop;
            _touchInputController.Select += OnSelect;
            _touchInputController.Build += OnBuild;
            _touchInputController.DragBegin += TouchInputControllerOnDragBegin;
            _touchInputController.DragEnd += TouchInputControllerOnDragEnd;
            _touchInputController.DragMove += TouchInputControllerOnDragMove;
            _touchInputController.Ready += TouchInputControllerOnReady;
            _touchInputController.FlyModeSet += OnFlyModeSet;
        }

        public virtual void UnregisterTouchInputController()
        {
            _touchInputController.FlyUp -= OnFlyUp;
            _touchInputController.Look -= OnLook;
            _touchInputController.Move -= OnMove;
            _touchInputController.SneakModeSet -= OnSneakModeSet;
            _touchInputController.Dig -= OnDig;
            _touchInputController.DigStart -= OnDigStart;
            _touchInputController.DigStop -= TouchInputControllerOnDigStop;
            _touchInputController.Select -= OnSelect;
            _touchInputController.Build -= OnBuild;
            _touchInputController.DragBegin -= TouchInputControllerOnDragBegin;
            _touchInputController.DragEnd -= TouchInputControllerOnDragEnd;
            _touchInputController.DragMove -= TouchInputControllerOnDragMove;
            _touchInputController.Ready -= TouchInputControllerOnReady;
            _touchInputController.FlyModeSet -= OnFlyModeSet;
        }

        public void SetJoystickVisibility(bool isVisible)
        {
            _touchInputController.SetJoystickVisibility(isVisible);
        }

        /// <summary>
        /// Creates a new keyboard service on each call and wires only EscapePressed here.
        /// </summary>
        public virtual void RegisterKeyboardController()
        {
            KeyboardInputService = InputServiceFactory.CreateKeyboardInputService();
            KeyboardInputService.EscapePressed += KeyboardInputServiceOnEscapePressed;
        }

        /// <summary>
        /// Flips FlyMode and announces the new state through FlyModeSet.
        /// </summary>
        protected virtual void KeyboardInputServiceSpaceDoublePressed()
        {
            FlyMode = !FlyMode;
            OnFlyModeSet(FlyMode);
        }

        public virtual void UnregisterKeyboardController()
        {
            KeyboardInputService.EscapePressed -= KeyboardInputServiceOnEscapePressed;
        }

        private void KeyboardInputServiceOnEscapePressed()
        {
            if (EscapePressed != null) EscapePressed();
        }

        public void FinishDig(float elapsedTime)
        {
            _touchInputController.FinishDig(elapsedTime);
        }

        public void SetAreEqualsPositionFlag(bool value)
        {
            _touchInputController.SetAreEqualsPositionFlag(value);
        }

        public void SetDeadAreas(List<Rect> rects)
        {
            _touchInputController.SetDeadAreas(rects);
        }

        /// <summary>
        /// Ignores repeated values. After switching hands it subscribes to Ready again, and because
        /// TouchInputControllerOnReady unsubscribes itself, Ready is raised once per switch.
        /// </summary>
        public void SetLeftHandMode(bool isLeftHand)
        {
            if (_isLeftHand == isLeftHand) return;
            _isLeftHand = isLeftHand;
            _touchInputController.SetLeftHandMode(isLeftHand);
            _touchInputController.Ready += TouchInputControllerOnReady;
        }

        protected virtual void OnFlyDown(bool obj)
        {
            var handler = FlyDown;
            if (handler != null) handler(obj);
        }

        /// <summary>
        /// In fly mode this raises FlyDown(true); otherwise it turns sneaking on. The release
        /// handler below sends the matching false.
        /// </summary>
        protected virtual void KeyboardInputServiceOnLeftShiftPressed()
        {
            if (FlyMode)
                OnFlyDown(true);
            else
                OnSneakModeSet(true);
        }

        protected virtual void KeyboardInputServiceOnLeftShiftReleased()
        {
            if (FlyMode)
                OnFlyDown(false);
            else
                OnSneakModeSet(false);
        }

        /// <summary>
        /// Outside split mode, starting a drag stops digging. In split mode, drags are ignored
        /// because the tick drives selection.
        /// </summary>
        private void TouchInputControllerOnDragBegin(Vector2 position)
        {
            if (!_isSplitControlMode) OnDigStop();
        }

        /// <summary>
        /// Ends a drag outside split mode by releasing the selection and stopping digging.
        /// </summary>
        private void TouchInputControllerOnDragEnd(Vector2 position)
        {
            if (_isSplitControlMode) return;

            OnSelect(false, Vector2.zero);
            OnDigStop();
        }

        /// <summary>
        /// Outside split mode, selection follows the finger while it drags.
        /// </summary>
        private void TouchInputControllerOnDragMove(Vector2 position)
        {
            if (!_isSplitControlMode) OnSelect(true, position);
        }

        private void TouchInputControllerOnDigStop()
        {
            OnDigStop();
        }

        /// <summary>
        /// One-shot: it unsubscribes before raising Ready, so each subscription yields a single
        /// Ready event.
        /// </summary>
        private void TouchInputControllerOnReady()
        {
            _touchInputController.Ready -= TouchInputControllerOnReady;
            OnReady();
        }

        private void OnFlyUp(bool state)
        {
            var handler = FlyUp;
            if (handler != null) handler(state);
        }

        private void KeyboardInputServiceOnSpacePressed()
        {
            OnFlyUp(true);
        }

        private void KeyboardInputServiceOnSpaceReleased()
        {
            OnFlyUp(false);
        }

        /// <summary>
        /// In split mode the screen centre replaces the finger position, so building targets what
        /// is in the middle of the view.
        /// </summary>
        private void OnBuild(Vector2 fingerPosition)
        {
            if (_isSplitControlMode) fingerPosition = ScreenCenter;

            var handler = Build;
            if (handler != null) handler(fingerPosition);
        }

        private void OnDig(Vector2 fingerPosition, DigEventArgs eventArgs)
        {
            if (_isSplitControlMode) fingerPosition = ScreenCenter;

            var handler = Dig;
            if (handler != null) handler(fingerPosition, eventArgs);
        }

        private void OnDigStart(Vector2 fingerPosition)
        {
            if (_isSplitControlMode) fingerPosition = ScreenCenter;

            var handler = DigStart;
            if (handler != null) handler(fingerPosition);
        }

        private void OnDigStop()
        {
            var handler = DigStop;
            if (handler != null) handler();
        }

        private void OnFlyModeSet(bool isFlyMode)
        {
            var handler = FlyModeSet;
            if (handler != null) handler(isFlyMode);
        }

        private void OnReady()
        {
            var handler = Ready;
            if (handler != null) handler();
        }

        /// <summary>
        /// Returns before any work when nobody listens. InvertYAxis negates only the rotation about
        /// X. The Euler angles in degrees are then turned into a quaternion.
        /// </summary>
        private void OnLook(Vector3 rotation)
        {
            var handler = Look;
            if (handler == null) return;

            if (Options.InvertYAxis)
                rotation = new Vector3(-rotation.x, rotation.y, rotation.z);

            handler(Quaternion.Euler(rotation));
        }

        /// <summary>
        /// Of all the forwarded events, only Move checks Enabled, so movement stops while disabled
        /// and the other events still pass through.
        /// </summary>
        private void OnMove(Vector2 position)
        {
            if (!Enabled) return;

            var handler = Move;
            if (handler != null) handler(position);
        }

        private void OnSelect(bool state, Vector2 fingerPosition)
        {
            if (_isSplitControlMode) fingerPosition = ScreenCenter;

            var handler = Select;
            if (handler != null) handler(state, fingerPosition);
        }

        private void OnUserInputStateChanged(bool state)
        {
            if (UserInputStateChanged != null) UserInputStateChanged(state);
        }

        protected virtual void OnSneakModeSet(bool isSneakMode)
        {
            var handler = SneakModeSet;
            if (handler != null) handler(isSneakMode);
        }

        #region Releasable

        /// <summary>
        /// Hands the touch controller on for release. The explicit cast throws InvalidCastException
        /// if the controller does not implement IReleasable.
        /// </summary>
        public IList<Uniject.Interface.IReleasable> Release()
        {
            return new List<Uniject.Interface.IReleasable>
            {
                (Uniject.Interface.IReleasable)_touchInputController
            };
        }

        #endregion
    }
}
