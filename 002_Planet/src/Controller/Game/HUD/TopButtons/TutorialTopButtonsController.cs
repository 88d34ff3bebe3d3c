/*
 * Tutorial variant of the survival top-button controller that adds no behaviour of its own; it
 * only narrows the view to the tutorial view type and passes everything to the base constructor.
 */
#region using

using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

#endregion

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class TutorialTopButtonsController : SurvivalTopButtonsController, ITutorialTopButtonsController
    {
        public TutorialTopButtonsController(ITutorialTopButtonsView view, IViewStack viewStack, IPoolableFactory<IChatButtonTypeDropDownButton> dropDownItemFactory) : base(view, viewStack, dropDownItemFactory)
        {
        }
    }
}
