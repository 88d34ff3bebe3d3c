/*
 * Tutorial HUD contract: makes controls blink, shows goal text and completion, and blocks or
 * unblocks the HUD and inventory.
 */
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
	public interface ITutorialHUDController : IReleasable, IHUDController
	{
		void BlinkJoystick();
		void BlinkJumpButtons();
		void CloseInventory();
		void ShowGoalComplete();
		void ShowGoalDescription(string description);
		void Reset();
		void BlinkInventory();
		void StopBlinkingInventory();
		void BlinkCraftButton();
		/// <summary>
		/// Takes no target, unlike StopBlinkingInventory, which applies to the inventory alone.
		/// </summary>
		void StopBlinking();
		void BlinkSneakButton();
		void SetCurrentRecipeId(int itemid);
		void HideHudBlinking();
		void ShowHudBlinking();
		bool IsToolboxShowing { get; }
		void BlockInventoryShow(bool value);
		void UnblockHUD();
		void BlockHUD();

	}
}
