/*
 * Adds a fly mode to the controls. The fly button only raises FlyButtonClick, and the consumer
 * sets IsFlyMode. In fly mode the jump and sneak buttons show arrow icons and swap positions. Jump
 * and sneak clicks are suppressed, and sneak presses are forwarded as SneakButtonPress instead.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using System;

namespace Planet.View.Game.HUD.Controls
{
	public class CreativeControlsView : ControlsView, ICreativeControlsView
	{
		private readonly Vector3 _bottomButtonPosition;

		private readonly Vector3 _topButtonPosition;

		private bool _isFlyMode;

		public CreativeControlsView(
			[Resource("Prefabs/View/Game/HUD/Controls", ScenePath = "UI Root/Game", DontCreateDuplicates = true)] TestableGameObject obj, IJoystick joystick, IUIRootInheritor uiRootInheritor)
			: base(obj, joystick, uiRootInheritor)
		{
			FlyButton.DisableClickSound();

			// The original positions are recorded before any swap, so the IsFlyMode setter can
			// exchange the two buttons and later restore them.
			_topButtonPosition = SneakButton.transform.localPosition;
			_bottomButtonPosition = JumpButton.transform.localPosition;
		}

		public event Action FlyButtonClick;

		public event Action<bool> SneakButtonPress;

		public override void Subscribe()
		{
			FlyButton.Clicked += FlyButtonOnClick;

			SneakButton.Pressed += SneakButtonOnPress;

			base.Subscribe();
		}

		public override void Unsubscribe()
		{
			FlyButton.Clicked -= FlyButtonOnClick;
			SneakButton.Pressed -= SneakButtonOnPress;
			base.Unsubscribe();
		}

		public bool IsFlyMode
		{
			get { return _isFlyMode; }
			set
			{
				FlyButton.Active = value;

				if (value)
				{
					// _isFlyMode is still false at this point, so the SneakButtonOnClick override
					// lets this click through as a SneakButtonClick event before the mode changes.
					if (IsSneakMode)
						SneakButtonOnClick();
					// The four anchor points size the arrow icon at 74 by 64 around the button
					// center.
					JumpButton.SetIconSprite(
						"JoystickArrow2",
						new UIRect.AnchorPoint(0.5f) {absolute = -37},
						new UIRect.AnchorPoint(0.5f) {absolute = 37},
						new UIRect.AnchorPoint(0.5f) {absolute = -32},
						new UIRect.AnchorPoint(0.5f) {absolute = 32});

					SneakButton.SetIconSprite("JoystickArrow2");

					// The same arrow is rotated 180 degrees so the two buttons point in opposite
					// directions.
					SneakButton.Icon.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);

					JumpButton.transform.localPosition = _topButtonPosition;
					SneakButton.transform.localPosition = _bottomButtonPosition;
				}
				else
				{
					JumpButton.Reset();
					SneakButton.Reset();

					SneakButton.Icon.transform.localRotation = Quaternion.Euler(Vector3.zero);

					JumpButton.transform.localPosition = _bottomButtonPosition;

					SneakButton.transform.localPosition = _topButtonPosition;
				}

				// The field is assigned last so the checks above still see the previous mode.
				_isFlyMode = value;
			}
		}

		private void OnFlyButtonClick()
		{
			if (FlyButtonClick != null)
				FlyButtonClick();
		}

		private void FlyButtonOnClick()
		{
			OnFlyButtonClick();
		}

		/// <summary>
		/// Outside fly mode, both jump inputs behave as in the base class. In fly mode they raise
		/// nothing, and the presses still flow through JumpButtonPress.
		/// </summary>
		protected override void JoystickOnJumpButtonClicked()
		{
			if (!IsFlyMode)
				OnJumpButtonClick();
		}

		protected override void JumpButtonOnClick()
		{
			if (!IsFlyMode)
				OnJumpButtonClick();
		}

		protected override void SneakButtonOnClick()
		{
			if (!IsFlyMode)
				OnSneakButtonClick();
		}

		/// <summary>
		/// Sneak presses are forwarded only in fly mode, while sneak clicks are forwarded only
		/// outside it.
		/// </summary>
		protected virtual void SneakButtonOnPress(bool state)
		{
			if (IsFlyMode)
				OnSneakButtonPress(state);
		}

		private void OnSneakButtonPress(bool state)
		{
			if (SneakButtonPress != null)
				SneakButtonPress(state);
		}
	}
}
