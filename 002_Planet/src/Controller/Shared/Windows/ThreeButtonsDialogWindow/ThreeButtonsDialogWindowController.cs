/*
 * Fills the three-button view with fixed chunk-rent texts and shows it. Its single Show method
 * sets all five texts, then calls ShowView.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using static Planet.Enums.LangResources;
using Planet.View;
using Planet.View.Shared.Windows.ThreeButtonDialogWindow;

namespace Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow {

    public class ThreeButtonsDialogWindowController : DialogWindowController, IThreeButtonsDialogWindowController {
        #region Fields

        private readonly IThreeButtonsDialogWindowView _view;

        #endregion

        #region Con(De)structors

        public ThreeButtonsDialogWindowController(IViewStack viewStack, IThreeButtonsDialogWindowView view,
                                                  IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController) {
            _view = view;
        }

        #endregion

        #region Methods

        public void ShowChangeInSpawnZoneWithRentableChunksAvailableDialog() {
            // The five texts are passed by position: a title, a message and three button captions.
            // Their order decides where each appears in the view, so swapping two of them moves
            // the texts between places.
            _view.SetParameters(
                ChunkRent.SpawnZoneBuild, 
                Messages.BuildInSpawnRentChunksQuestion,
                ChunkRent.Rent,
                Planet.Enums.LangResources.Windows.Cancel,
                ChunkRent.ShowDirection
            );
            ShowView();
        }

        #endregion
    }
}
