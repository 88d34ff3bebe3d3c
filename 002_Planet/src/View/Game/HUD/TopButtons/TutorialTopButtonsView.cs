/*
 * Tutorial variant whose only required button is Menu, so the other buttons are disabled and Ready
 * waits for the menu layout alone.
 */
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
	internal class TutorialTopButtonsView : SurvivalTopButtonsView, ITutorialTopButtonsView
	{
		public TutorialTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor):
			base(obj, uiRootInheritor)
		{ }

		protected override ReadyFlags AllReadyFlags { get { return ReadyFlags.Menu; } }
	}
}
