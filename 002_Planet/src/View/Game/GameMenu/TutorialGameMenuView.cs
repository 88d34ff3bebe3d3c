/*
 * Survival game menu view variant that overrides its enabled buttons to GameMenuButtonType.Suicide
 * and is placed under the game windows node without duplicates.
 */
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
namespace Planet.View.Game.GameMenu
{
	public class TutorialGameMenuView : SurvivalGameMenuView
	{
		public TutorialGameMenuView([Resource("Prefabs/View/Game/GameMenu", ScenePath = "UI Root/Game/Windows", DontCreateDuplicates = true)] TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj, uiRoot) {}
		protected override GameMenuButtonType EnabledButtons
		{
			get { return GameMenuButtonType.Suicide; }
		}
	}
}
