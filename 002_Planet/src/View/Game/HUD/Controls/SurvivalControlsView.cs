/*
 * Survival variant of the controls that hides the fly button while shown and moves the sneak
 * button into its place. Close restores both. Sneak clicks are always forwarded as
 * SneakButtonClick.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.Controls
{
	public class SurvivalControlsView : ControlsView, ISurvivalControlsView
	{
		private readonly Vector3 _topButtonPosition;

		public SurvivalControlsView(
			[Resource("Prefabs/View/Game/HUD/Controls", ScenePath = "UI Root/Game", DontCreateDuplicates = true)] TestableGameObject obj, IJoystick joystick, IUIRootInheritor uiRootInheritor)
			: base(obj, joystick, uiRootInheritor)
		{
			// Captured in the constructor, before Show moves the sneak button, so Close can put it
			// back.
			_topButtonPosition = SneakButton.transform.localPosition;
		}

		public override void Show()
		{
			FlyButton.transform.gameObject.SetActive(false);
			SneakButton.transform.localPosition = FlyButton.transform.localPosition;
			base.Show();
		}

		public override void Close()
		{
			FlyButton.transform.gameObject.SetActive(true);
			SneakButton.transform.localPosition = _topButtonPosition;
			base.Close();
		}

		/// <summary>
		/// Unlike the empty base hook, every sneak click is raised as an event here.
		/// </summary>
		protected override void SneakButtonOnClick()
		{
			OnSneakButtonClick();
		}
	}
}
