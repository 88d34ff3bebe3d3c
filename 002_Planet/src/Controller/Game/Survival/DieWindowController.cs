/*
 * Dialog window shown when the player dies. Show fills the view with the Die text, a null second
 * value and the Respawn and QuitToTitle texts, then opens it through the base dialog controller.
 */
#region using

using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using static Planet.Enums.LangResources;
using Planet.View;
using Planet.View.Game.Survival;

#endregion

namespace Planet.Controller.Game.Survival
{
    internal class DieWindowController : DialogWindowController, IDieWindowController
    {
        private readonly IDieWindowView _view;

        public DieWindowController(IDieWindowView view, IViewStack viewStack, IModalViewStack modalViewStack, IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        public override IView View
        {
            get { return _view; }
        }

        public void Show()
        {
            _view.SetParameters(Common.Die, null, Common.Respawn, Common.QuitToTitle);
            ShowView();
        }
    }
}
