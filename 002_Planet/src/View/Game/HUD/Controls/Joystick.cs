/*
 * Implements an on-screen joystick that turns touches and five buttons into a Position vector,
 * clamped to [-1, 1] per axis and raised through PositionChanged only when it changes. Finger
 * input comes from the static FingerGesturesWrapper events. Only one finger is tracked at a time,
 * and it must start inside the joystick area, within the radius of the center and off the center
 * button. While a button is held, finger tracking is locked out. The center button doubles as the
 * jump button. Widget onChange, armed by SetLeftHandMode, SetOffset and Subscribe, stores DeadArea
 * and raises Ready.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Assets.Scripts.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Controls
{
	public class Joystick : TestableComponent, IJoystick
	{
		[Specify("Background")] private UISprite _background;

		[Specify("Buttons/3.BackwardButton")] private UIButtonAdv _backwardButton;

		[Specify("Buttons")] private Transform _buttons;

		[Specify("Buttons/1.CenterButton")] private UIButtonAdv _centerButton;

		[Specify("Buttons/1.CenterButton/Circle")] private UISprite _centerButtonSprite;

		[Specify("Buttons/1.CenterButton")] private BoxCollider _centerButtonBoxCollider;

		[Specify("CrossBackground")] private UISprite _crossBackground;

		[Specify("Buttons/2.ForwardButton")] private UIButtonAdv _forwardButton;

		[Specify("Buttons/4.LeftButton")] private UIButtonAdv _leftButton;

		[Specify("Buttons/5.RightButton")] private UIButtonAdv _rightButton;

		[Specify] private UIWidget _widget;

		private Vector2 _center;

		/// <summary>
		/// SetScale rewrites entries 0 and 1 from _leftHandedBase. Entry 3 is never changed.
		/// </summary>
		private readonly int[] _leftHanded = new[] {-275, -1, 1, 275};

		private readonly int[] _leftHandedBase = new[] {-275, -1, 1, 275};

		private readonly IOptions _options;

		private float _radius;

		private readonly int[] _rightHanded = new[] {1, 275, 1, 275};

		private readonly List<UISprite> _uiSprites;

		private const float TransparencyLevel = 0.6f;

		/// <summary>
		/// While true, UpdatePosition ignores finger input. It is set by any button press and
		/// cleared on release or drag.
		/// </summary>
		private bool _buttonPressed;

		/// <summary>
		/// A value of -1 means no finger is being tracked.
		/// </summary>
		private int _finger = -1;

		private bool _visible = true;
		private readonly IUIRootInheritor _uiRootInheritor;

		private AnchorAdvanced _originalAnchors;

		public Joystick([Resource("Prefabs/View/Game/HUD/Joystick", ScenePath = "UI Root/Game/Controls")] TestableGameObject obj, IOptions options, IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			_uiRootInheritor = uiRootInheritor;
			_options = options;

			FingerGesturesWrapper.FingerDown += FingerGesturesOnFingerDown;
			FingerGesturesWrapper.FingerUp += FingerGesturesOnFingerUp;
			FingerGesturesWrapper.FingerMove += FingerGesturesOnFingerMove;
			FingerGesturesWrapper.FingerStationary += FingerGesturesOnFingerStationary;

			_centerButton.Clicked += OnJumpButtonClicked;
			_centerButton.Pressed += OnJumpButtonPressed;

			// The center button's Pressed event has two handlers, the jump press relay above and
			// this shared press logic.
			_centerButton.Pressed += state => ButtonOnPress(state, JoystickButton.Center);
			_centerButton.Dragged += ButtonOnDrag;
			_forwardButton.Pressed += state => ButtonOnPress(state, JoystickButton.Forward);
			_forwardButton.Dragged += ButtonOnDrag;

			_backwardButton.Pressed += state => ButtonOnPress(state, JoystickButton.Backward);
			_backwardButton.Dragged += ButtonOnDrag;

			_rightButton.Pressed += state => ButtonOnPress(state, JoystickButton.Right);
			_rightButton.Dragged += ButtonOnDrag;

			_leftButton.Pressed += state => ButtonOnPress(state, JoystickButton.Left);
			_leftButton.Dragged += ButtonOnDrag;

			_uiSprites = new List<UISprite>
			{
				_background,
				_crossBackground,
				_centerButton.GetComponentInChildren<UISprite>(),
				_forwardButton.GetComponentInChildren<UISprite>(),
				_backwardButton.GetComponentInChildren<UISprite>(),
				_rightButton.GetComponentInChildren<UISprite>(),
				_leftButton.GetComponentInChildren<UISprite>()
			};

			// The same 0.6 alpha is applied once to all seven sprites, keeping their RGB.
			foreach (var sprite in _uiSprites)
			{
				var color = sprite.color;
				color.a = TransparencyLevel;
				sprite.color = color;
			}

			_widget.SetAnchor(uiRootInheritor.Transform);

			_centerButton.DisableClickSound();
			_forwardButton.DisableClickSound();
			_backwardButton.DisableClickSound();
			_rightButton.DisableClickSound();
			_leftButton.DisableClickSound();

			// This must run before anchoring, because it sets _center, _radius and StartLimit from
			// the current scale.
			CalculateStartLimit();

			_widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _rightHanded,
				NGUIExtensions.AnchorRelative.BottomLeft);

			_originalAnchors = _widget.GetAnchorsAdvanced();
		}

		public event Action JumpButtonClicked;

		public event Action<bool> JumpButtonPressed;

		public event Action<Vector2> PositionChanged;

		public event Action Ready;

		public void SetOffset(int offset)
		{
			_widget.onChange += WidgetOnChange;
			_widget.SetVerticalOffset(_originalAnchors, offset, false, AdsManager.OffsetDirection.Bottom);
		}

		public Transform JumpButton
		{
			get { return _centerButtonSprite.transform; }
		}

		private Vector2 StartLimit { get; set; }

		public void Stop()
		{
			_finger = -1;
			ChangePosition(Vector2.zero);
		}

		public Rect DeadArea { get; private set; }

		public Vector2 Position { get; private set; }

		public Vector2 Size
		{
			// This is the background's size multiplied by the joystick's x scale.
			get { return _background.GetVector2Scale(false) * Obj.Transform.LocalScale.x; }
		}

		public ITransform Transform
		{
			get { return new UnityTransform(_background.transform.gameObject); }
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				// Repeating the same value is a no-op, so the sprites are toggled only on a real
				// change.
				if (_visible == value)
					return;

				_visible = value;
				foreach (var sprite in _uiSprites)
					sprite.enabled = value;
			}
		}

		public void SetLeftHandMode(bool isLeftHand)
		{
			if (isLeftHand)
				_widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _leftHanded,
					NGUIExtensions.AnchorRelative.BottomRight);
			else
				_widget.SetUnifiedAnchor(_uiRootInheritor.Transform, _rightHanded,
					NGUIExtensions.AnchorRelative.BottomLeft);

			_widget.onChange += WidgetOnChange;
		}

		public void SetScale(float scale)
		{
			// Example with scale 2: _leftHanded[0] becomes (int)(-275 / 2) = -137, truncated
			// toward zero, and _leftHanded[1] becomes -1 + (275 - 137) = 137.
			this.SetLocalScale(1f / scale);

			CalculateStartLimit();

			_leftHanded[0] = (int) (_leftHandedBase[0] / scale);

			_leftHanded[1] = _leftHandedBase[1] + (Math.Abs(_leftHanded[3]) - Math.Abs(_leftHanded[0]));
		}

		public void Subscribe()
		{
			_widget.onChange += WidgetOnChange;
		}

		private void ButtonOnDrag()
		{
			// A drag off a button clears the lock, so finger tracking can move the stick again.
			_buttonPressed = false;
		}

		private void ButtonOnPress(bool state, JoystickButton joystickButton)
		{
			_buttonPressed = state;

			switch (joystickButton)
			{
				case JoystickButton.Center:
					if (state)
						UpdatePosition(_center);
					break;
				case JoystickButton.Forward:
					// Direction buttons set unit vectors directly through ChangePosition,
					// bypassing the lock check in UpdatePosition. Releasing a button returns the
					// position to zero.
					ChangePosition(state ? Vector2.up : Vector2.zero);
					break;
				case JoystickButton.Backward:
					ChangePosition(state ? -Vector2.up : Vector2.zero);
					break;
				case JoystickButton.Left:
					ChangePosition(state ? -Vector2.right : Vector2.zero);
					break;
				case JoystickButton.Right:
					ChangePosition(state ? Vector2.right : Vector2.zero);
					break;
				default:
					throw new ArgumentOutOfRangeException("joystickButton");
			}
		}

		private void FingerGesturesOnFingerDown(int fingerIndex, Vector2 fingerPos)
		{
			// A touch is ignored while another finger is already tracked.
			if (_finger != -1) return;

			var screenPos = fingerPos;
			fingerPos = ShiftPosition(fingerPos);

			// The touch must fall inside the joystick's StartLimit box, measured from the screen
			// origin after the left-handed shift.
			if (fingerPos.x < StartLimit.x)
			{
				if (fingerPos.y < StartLimit.y)
				{
					var distance = Vector2.Distance(fingerPos, _center);

					var ray = UICamera.mainCamera.ScreenPointToRay(screenPos);
					RaycastHit outRay;
					// Touches that hit the center button's collider, within a ray length of 10,
					// are left to that button.
					var hit = _centerButtonBoxCollider.Raycast(ray, out outRay, 10);
						
					if (!hit && distance < _radius)
					{
						UpdatePosition(fingerPos);
						_finger = fingerIndex;
					}
				}
			}
		}

		private void FingerGesturesOnFingerMove(int fingerIndex, Vector2 fingerPos)
		{
			if (fingerIndex != _finger) return;

			fingerPos = ShiftPosition(fingerPos);

			UpdatePosition(fingerPos);
		}

		private void FingerGesturesOnFingerStationary(int fingerIndex, Vector2 fingerPos, float elapsedTime)
		{
			if (fingerIndex != _finger) return;

			fingerPos = ShiftPosition(fingerPos);

			UpdatePosition(fingerPos);
		}

		private void FingerGesturesOnFingerUp(int fingerIndex, Vector2 fingerPos)
		{
			if (fingerIndex != _finger) return;

			// Releasing the finger recenters the stick. UpdatePosition(_center) yields a zero
			// vector unless a button lock is active.
			UpdatePosition(_center);
			_finger = -1;
		}

		private Vector2 ShiftPosition(Vector2 fingerPos)
		{
			// In left-handed mode the joystick is anchored at the opposite side. Subtracting the
			// screen width minus its size, converted by the ratio, maps touches into the same
			// origin-based coordinates that _center and StartLimit use.
			if (_options.IsLeftHandedMode)
				fingerPos = new Vector2(fingerPos.x - (Tools.Tools.NGUIScreenResolution.x - Size.x) / Tools.Tools.NGUIScreenRatio, fingerPos.y);
			return fingerPos;
		}

		private void WidgetOnChange()
		{
			// This is a one-shot handler. Each layout change re-arms it, and each run refreshes
			// DeadArea once.
			_widget.onChange -= WidgetOnChange;
			DeadArea = _widget.GetRect();
			OnReady();
		}

		protected virtual void OnReady()
		{
			var handler = Ready;
			if (handler != null) handler();
		}

		private void ChangePosition(Vector2 newPosition)
		{
			// Equal positions are dropped, so listeners hear only changes.
			if (newPosition != Position)
			{
				Position = newPosition;
				OnPositionChanged(newPosition);
			}
		}

		private void OnPositionChanged(Vector2 position)
		{
			if (PositionChanged != null)
				PositionChanged(position);
		}

		private void OnJumpButtonClicked()
		{
			var handler = JumpButtonClicked;
			if (handler != null) handler();
		}

		protected virtual void OnJumpButtonPressed(bool state)
		{
			if (JumpButtonPressed != null)
				JumpButtonPressed(state);
		}

		private void UpdatePosition(Vector2 fingerPos)
		{
			if (_buttonPressed) return;

			// Example: with _center (50, 50) and _radius 50, a finger at (125, 50) gives (1.5, 0),
			// which is clamped to (1, 0). Per-axis clamping lets diagonals reach a length of about
			// 1.41.
			var vector = (fingerPos - _center)/_radius;
			vector = new Vector2(Mathf.Clamp(vector.x, -1, 1), Mathf.Clamp(vector.y, -1, 1));
			ChangePosition(vector);
		}

		private void CalculateStartLimit()
		{
			// The diameter is twice the buttons' x offset times the scale, truncated to int before
			// dividing by the screen ratio. For example, an offset of 100 at scale 1 with ratio 2
			// gives 100, so the center is (50, 50) and the radius is 50.
			var diameter = (int)(_buttons.localPosition.x*2*Obj.Transform.LocalScale.x)/Tools.Tools.NGUIScreenRatio;
			_center = new Vector2(diameter*0.5f, diameter*0.5f);
			
			_radius = diameter*0.5f;

			StartLimit = Size/Tools.Tools.NGUIScreenRatio;
		}
	}
}
