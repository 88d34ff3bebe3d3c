/*
 * Creative variant of the in-game menu on the same prefab. It enables the map, player list,
 * options and rent chunk buttons and leaves respawn disabled.
 */
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.GameMenu
{
	public class CreativeGameMenuView : GameMenuView
	{
		public CreativeGameMenuView([Resource("Prefabs/View/Game/GameMenu", ScenePath = "UI Root/Game/Windows", DontCreateDuplicates = true)] TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj, uiRoot) { }

		protected override GameMenuButtonType EnabledButtons
		{
			get
			{
				return GameMenuButtonType.Map | GameMenuButtonType.PlayerList | GameMenuButtonType.Options | GameMenuButtonType.RentChunk;
			}
		}
	}
}
