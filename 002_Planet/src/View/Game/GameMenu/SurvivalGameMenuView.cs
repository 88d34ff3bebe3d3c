/*
 * Survival variant of the in-game menu: it reuses the shared GameMenu prefab and enables only the
 * player list, options and suicide (respawn) buttons, which are the only optional buttons the base
 * menu then wires.
 */
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.GameMenu
{
	public class SurvivalGameMenuView : Planet.View.GameMenu.GameMenuView
	{
		public SurvivalGameMenuView([Resource("Prefabs/View/Game/GameMenu", ScenePath = "UI Root/Game/Windows", DontCreateDuplicates = true)] TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj, uiRoot) { }

		protected override GameMenuButtonType EnabledButtons
		{
			get
			{
				return GameMenuButtonType.PlayerList | GameMenuButtonType.Options | GameMenuButtonType.Suicide;
			}
		}
	}
}
