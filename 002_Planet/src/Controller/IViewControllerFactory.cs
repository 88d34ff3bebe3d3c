/*
 * Creates controllers for the main menu, windows, dialogs, store, skins, options, ads tools,
 * spinner and online help, each returned as an interface. Release takes any IReleasable object.
 */
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.OnlineHelp;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Uniject.Interface;
using Planet.Controller.Game.Survival;
using Planet.Controller.Game.Windows.TeleportToPlayerWindow;

namespace Planet.Controller
{
	public interface IViewControllerFactory
	{
		/// <summary>
		/// IMainMenuController extends IInteractableViewController, so the returned menu also
		/// supports Hide, a Closed event and the modal window callbacks.
		/// </summary>
		IMainMenuController CreateMainMenuController();

		IMapWindowController CreateMapViewController();

		/// <summary>
		/// Takes a game mode string; CreateStoreController and CreateOptionsController take an
		/// optional game type that defaults to null.
		/// </summary>
		IPlayersListWindowController CreatePlayersListViewController(string gameMode);
	
		IDialogWindowController CreateDialogWindowController();

		IInputWindowController CreateInputWindowController();

		IMessageWindowController CreateMessageWindowController();

		IOnlineHelpController CreateOnlineHelpController();

		ISkinListController CreateSkinListController();

		ITeleportToPlayerWindowController CreateTeleportToPlayerWindowController();

		IChatInputWindowController CreateChatInputWindowController();

		ISpinnerController CreateSpinnerController();

		/// <summary>
		/// IDieWindowController extends IDialogWindowController, so this result can be used
		/// wherever a dialog window controller is expected.
		/// </summary>
		IDieWindowController CreateDieWindowController();

		IScreenshotWindowController CreateScreenshotWindowController();

		IDialogCheckboxWindowController CreateDialogCheckboxWindowController();

		IReportProblemWindowController CreateReportProblemWindowController();

		ISliderWindowController CreateSliderWindowController();

		IStoreController CreateStoreController(string gameType = null);

		IAdsToolsController CreateAdsToolsController();

		IThreeButtonsDialogWindowController CreateThreeButtonsDialogWindowController();

		IOptionsController CreateOptionsController(string gameType = null);

		/// <summary>
		/// Accepts any IReleasable; controller interfaces declared elsewhere, such as
		/// IGameMenuController, ITTLController and the HUD interfaces, extend it.
		/// </summary>
		void Release(IReleasable releasable);
	}
}
