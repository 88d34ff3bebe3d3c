/*
 * Survival-mode top buttons controller with no logic of its own. It types the view as a survival
 * view and passes it with the view stack and chat dropdown factory to TopButtonsController. The
 * creative variant builds on it.
 */
using Planet.Controller.Game.HUD.TopButtons;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class SurvivalTopButtonsController : TopButtonsController, ISurvivalTopButtonsController
    {
        public SurvivalTopButtonsController(ISurvivalTopButtonsView view, IViewStack viewStack, IPoolableFactory<IChatButtonTypeDropDownButton> dropDownItemFactory) : base(view, viewStack, dropDownItemFactory)
        {
        }
    }
}
