/*
 * Tutorial extension of the survival toolbox: it exposes the ITransforms of the inventory and
 * craft buttons, and ToolboxShowing names which window is about to show. It also lets callers stop
 * blinking and enable or disable the armor button.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using Planet.Enums.View;
    using Uniject;
    using Uniject.Interface;

    public interface ITutorialToolboxController : IReleasable, ISurvivalToolboxController, IToolboxController
    {
        event Action<SurvivalInventoryWindowButtonType> ToolboxShowing;

        ITransform CraftButton { get; }

        ITransform CraftButtonInCraftWindow { get; }

        ITransform InventoryButton { get; }

        void CloseInventory();

        void EnableArmorButton(bool value);

        void SetCurrentRecipeId(int itemid);

        void StopBlinkCraftGroup();

        void StopBlinking();
    }
}
