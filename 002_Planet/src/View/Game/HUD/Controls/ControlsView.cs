/*
 * Combines a bottom-corner panel of fly, jump and sneak buttons with an injected joystick, and
 * re-raises their input as its own events. Readiness is two-part. SetLeftHandMode, SetOffset and
 * Subscribe each arm one-shot handlers on the joystick's Ready and the buttons widget's onChange.
 * Each handler records one screen-space dead area and sets one flag, and Ready is raised when both
 * flags are present, in either order. SetLeftHandMode and SetOffset clear the flags first, so
 * Ready fires again after every relayout. Subscribe and Unsubscribe wire and unwire the button and
 * joystick events.
 */
using System;
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Ads;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.Controls
{
	public class ControlsView : View, IControlsView
	{
		/// <summary>
		/// All is 5, the OR of both bits, and Ready is raised only when _readyFlags equals it
		/// exactly.
		/// </summary>
		[Flags]
		private enum ReadyFlags
		{
			None = 0,
			Joystick = 1,
			Controls = 4,
			All = Joystick | Controls
		}

		private readonly IUIRootInheritor _uiRootInheritor;

		[Specify("BottomRightButtons")] private UIWidget _buttonsWidget;

		[Specify("BottomRightButtons/2.FlyButton")] protected UIStateButton FlyButton;

		[Specify("BottomRightButtons/3.JumpButton")] protected UIIconButton JumpButton;

		[Specify("BottomRightButtons/1.SneakButton")] protected UIStateButton SneakButton;

		[Specify("Cross")] private UISprite _cross;

		private AnchorAdvanced _originalAnchors;

		/// <summary>
		/// Index 0 holds the joystick's dead area from JoystickOnReady, and index 1 holds the
		/// buttons widget's screen rect from ButtonsWidgetOnChange.
		/// </summary>
		private readonly Rect[] _deadAreas = new Rect[2];

		/// <summary>
		/// These are anchor offsets passed to SetUnifiedAnchor. SetScale rewrites entries 0 and 1
		/// from _leftHandedBase, which is never modified, so repeated scaling does not compound.
		/// </summary>
		private readonly int[] _leftHanded = new[] {6, 87, 6, 250};

		private readonly int[] _leftHandedBase = new[] {6, 87, 6, 250};

		private readonly int[] _rightHanded = new[] {-87, -6, 6, 250};

		private bool _isSneakMode;
		private ReadyFlags _readyFlags;

		/// <summary>
		/// Holds the last jump press state that came from the joystick, so that joystick movement
		/// can release it in JoystickOnPositionChanged.
		/// </summary>
		private bool _joystickJumpState;

		public ControlsView([Resource("Prefabs/View/Game/HUD/Controls", ScenePath = "UI Root/Game", DontCreateDuplicates = true)] TestableGameObject obj, IJoystick joystick, IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			_uiRootInheritor = uiRootInheritor;
			_buttonsWidget.SetAnchor(_uiRootInheritor.Transform);
			Joystick = joystick;

			JumpButton.DisableClickSound();
			SneakButton.DisableClickSound();

			// Captured after anchoring to the UI root, so SetOffset always shifts from this
			// baseline instead of adding to an earlier offset.
			_originalAnchors = _buttonsWidget.GetAnchorsAdvanced();
		}

		public Rect[] DeadAreas
		{
			get { return _deadAreas; }
		}

		public bool IsSneakMode
		{
			get { return _isSneakMode; }
			set
			{
				_isSneakMode = value;
				SneakButton.Active = value;
			}
		}

		public IJoystick Joystick { get; private set; }

		public UIWidget Widget
		{
			get
			{
				return _buttonsWidget;
			}
		}

		public event Action JumpButtonClick;

		public event Action<bool> JumpButtonPress;

		public event Action<Vector2> PositionChanged;

		public event Action Ready;

		public event Action SneakButtonClick;

		public void EnableCross(bool value)
		{
			_cross.gameObject.SetActive(value);
		}

		public void SetLeftHandMode(bool isLeftHand)
		{
			// Readiness restarts here. Both one-shot handlers are re-armed below, so Ready fires
			// only after the widget and the joystick have both reported the new layout.
			_readyFlags = ReadyFlags.None;

			if (isLeftHand)
				_buttonsWidget.SetUnifiedAnchor(_uiRootInheritor.Transform, _leftHanded,
					NGUIExtensions.AnchorRelative.BottomLeft);
			else
				_buttonsWidget.SetUnifiedAnchor(_uiRootInheritor.Transform, _rightHanded,
					NGUIExtensions.AnchorRelative.BottomRight);

			_buttonsWidget.onChange += ButtonsWidgetOnChange;

			Joystick.SetLeftHandMode(isLeftHand);
			Joystick.Ready += JoystickOnReady;
		}

		public void SetScale(float buttonsScale, float joysticksScale)
		{
			// The buttons shrink as buttonsScale grows. A value of 0 would divide by zero.
			_buttonsWidget.transform.localScale = Vector3.one / buttonsScale;

			Joystick.SetScale(joysticksScale);

			// Example with buttonsScale 2: xRight is 87, _leftHanded[1] becomes 43, and
			// _leftHanded[0] becomes 6 - (87 - 43) = -38. The new offsets take effect only at the
			// next SetLeftHandMode(true).
			var xRight = _leftHandedBase[1];

			_leftHanded[1] = (int) (xRight / buttonsScale);

			_leftHanded[0] = _leftHandedBase[0] - (Math.Abs(xRight) - Math.Abs(_leftHanded[1]));
		}

		/// <summary>
		/// This method also arms the one-shot readiness handlers. Unsubscribe removes Ready but not
		/// onChange, because ButtonsWidgetOnChange detaches itself after its first call.
		/// </summary>
		public virtual void Subscribe()
		{
			Joystick.Subscribe();

			_buttonsWidget.onChange += ButtonsWidgetOnChange;

			JumpButton.Clicked += JumpButtonOnClick;
			JumpButton.Pressed += JumpButtonOnPress;

			SneakButton.Clicked += SneakButtonOnClick;

			Joystick.JumpButtonClicked += JoystickOnJumpButtonClicked;
			Joystick.JumpButtonPressed += JoystickOnJumpButtonPressed;

			Joystick.PositionChanged += JoystickOnPositionChanged;

			Joystick.Ready += JoystickOnReady;
		}

		public void SetOffset(int offset)
		{
			_readyFlags = ReadyFlags.None;
			Joystick.Ready += JoystickOnReady;
			_buttonsWidget.onChange += ButtonsWidgetOnChange;
			// The offset is applied relative to _originalAnchors. The joystick gets the same
			// offset so both halves of the controls stay aligned.
			_buttonsWidget.SetVerticalOffset(_originalAnchors, offset, false, AdsManager.OffsetDirection.Bottom);
			Joystick.SetOffset(offset);
		}

		public ITransform SneakButtonTransform
		{
			// Each access wraps the object in a new UnityTransform.
			get { return new UnityTransform(SneakButton.Background.transform.gameObject); }
		}

		public ITransform JoystickJumpButton
		{
			get { return new UnityTransform(Joystick.JumpButton.gameObject); }
		}

		public ITransform RightJumpButton
		{
			get { return new UnityTransform(JumpButton.Background.transform.gameObject); }
		}

		public virtual void Unsubscribe()
		{
			JumpButton.Clicked -= JumpButtonOnClick;
			JumpButton.Pressed -= JumpButtonOnPress;

			SneakButton.Clicked -= SneakButtonOnClick;

			Joystick.JumpButtonClicked -= JoystickOnJumpButtonClicked;
			Joystick.JumpButtonPressed -= JoystickOnJumpButtonPressed;

			Joystick.PositionChanged -= JoystickOnPositionChanged;

			Joystick.Ready -= JoystickOnReady;
		}

		/// <summary>
		/// The joystick's center button and the panel's jump button both raise JumpButtonClick.
		/// Subclasses override these hooks to filter clicks.
		/// </summary>
		protected virtual void JoystickOnJumpButtonClicked()
		{
			OnJumpButtonClick();
		}

		private void JoystickOnJumpButtonPressed(bool state)
		{
			OnJoystickJumpPress(state);
		}

		protected virtual void JumpButtonOnClick()
		{
			OnJumpButtonClick();
		}

		private void JumpButtonOnPress(bool state)
		{
			OnJumpButtonPress(state);
		}

		/// <summary>
		/// Empty here. Subclasses decide whether a sneak click becomes a SneakButtonClick event.
		/// </summary>
		protected virtual void SneakButtonOnClick()
		{
		}

		private void JoystickOnPositionChanged(Vector2 vector2)
		{
			if (_joystickJumpState && !vector2.Equals(Vector2.zero))
				OnJoystickJumpPress(false); // Reset joystick jump state if joystick position is not zero
			if (PositionChanged != null)
				PositionChanged(vector2);
		}

		private void JoystickOnReady()
		{
			// The handler detaches itself so repeated joystick Ready events are ignored until the
			// next re-arm.
			Joystick.Ready -= JoystickOnReady;
			_deadAreas[0] = Joystick.DeadArea;

			_readyFlags |= ReadyFlags.Joystick;
			if (_readyFlags == ReadyFlags.All)
				OnReady();
		}

		protected virtual void OnJumpButtonClick()
		{
			var handler = JumpButtonClick;
			if (handler != null) handler();
		}

		private void OnJumpButtonPress(bool state)
		{
			if (JumpButtonPress != null)
				JumpButtonPress(state);
		}

		/// <summary>
		/// Shares the JumpButtonPress event with the panel's jump button. It differs only in
		/// recording the state so movement can cancel it.
		/// </summary>
		private void OnJoystickJumpPress(bool state)
		{
			_joystickJumpState = state;
			if (JumpButtonPress != null)
				JumpButtonPress(state);
		}

		private void OnReady()
		{
			var handler = Ready;
			if (handler != null) handler();
		}

		protected void OnSneakButtonClick()
		{
			if (SneakButtonClick != null)
				SneakButtonClick();
		}

		private void ButtonsWidgetOnChange()
		{
			// This is a one-shot handler, like JoystickOnReady.
			_buttonsWidget.onChange -= ButtonsWidgetOnChange;

			_readyFlags |= ReadyFlags.Controls;

			var scale = _buttonsWidget.GetVector2Scale(true);

			// The widget's world position is converted to screen pixels through the camera the
			// widget is anchored to.
			var sc = _buttonsWidget.anchorCamera.WorldToScreenPoint(_buttonsWidget.transform.position);

			// The rect extends left from the widget's screen point. For example, sc (900, 40) and
			// scale (200, 120) give Rect(700, 40, 200, 120).
			_deadAreas[1] = new Rect(sc.x - scale.x, sc.y, scale.x, scale.y);

			if (_readyFlags == ReadyFlags.All)
				OnReady();
		}
	}
}
