/*
 * Creative-mode top buttons controller with no behaviour of its own. It passes a creative view,
 * the view stack and the chat dropdown factory to the survival variant.
 */
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class CreativeTopButtonsController : SurvivalTopButtonsController, ICreativeTopButtonsController
    {
        public CreativeTopButtonsController(ICreativeTopButtonsView view, IViewStack viewStack, IPoolableFactory<IChatButtonTypeDropDownButton> dropDownItemFactory) : base(view, viewStack, dropDownItemFactory)
        {
        }
    }
}
