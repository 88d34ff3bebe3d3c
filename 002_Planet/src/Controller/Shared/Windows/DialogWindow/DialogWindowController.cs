/*
 * Drives a two-button modal dialog. Each Show method fills the view with a localized title,
 * message and two button labels, and may store an argument, then shows the view. When the view
 * closes, ViewOnClosed closes the window on Positive only, then raises Closed and ClosedWithArg
 * with the stored argument. Each event keeps a single handler, because adding one clears the
 * previous one. Adding to ClosedWithArg also clears the stored argument, so subscribe before
 * calling a Show method that sets it.
 */
namespace Planet.Controller.Shared.Windows.DialogWindow
{
   using System;
   using Planet.Controller.Shared.AdsTools;
   using static Planet.Enums.LangResources;
   using Planet.Enums.View;
   using Planet.Tools;
   using Planet.Tools.Map;
   using Planet.View;
   using Planet.View.Shared.Windows.DialogWindow;

   public class DialogWindowController : ModalViewController, IDialogWindowController
   {
      private readonly IDialogWindowView _view;

      /// <summary>
      /// Set only by the Show methods that take data, and cleared only when a ClosedWithArg handler
      /// is added. A dialog that does not set it passes on whatever an earlier dialog stored.
      /// </summary>
      private object _arg;

      /// <summary>
      /// Holds at most one handler. Removing a handler that is not the current one leaves it
      /// unchanged.
      /// </summary>
      private Action<WindowButtonType> _closed;

      private Action<WindowButtonType, object> _closedWithArg;

      public DialogWindowController(IViewStack viewStack, IDialogWindowView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
         : base(view, viewStack, modalViewStack, adsToolsController)
      {
         _view = view;
         _view.Closed += ViewOnClosed;
      }

      public event Action<WindowButtonType> Closed
      {
         add
         {
            _closed = null;
            _closed += value;
         }

         remove
         {
            _closed -= value;
         }
      }

      /// <summary>
      /// Adding also clears _arg. Calling a Show method and then subscribing would therefore
      /// deliver null instead of the argument that method stored.
      /// </summary>
      public event Action<WindowButtonType, object> ClosedWithArg
      {
         add
         {
            _closedWithArg = null;
            _arg = null;
            _closedWithArg += value;
         }

         remove
         {
            _closedWithArg -= value;
         }
      }

      /// <summary>
      /// Returns the typed view given to the constructor.
      /// </summary>
      public override IView View
      {
         get
         {
            return _view;
         }
      }

      public void ShowBannedUserErrorDialog(long minutes, long seconds)
      {
         // Minutes and seconds are formatted into the ban message.
         _view.SetParameters(Errors.Error, string.Format(ActionErrors.BannedUser, minutes, seconds), Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowConfirmationSendReportWithoutEmailDialog(Couple<string, string> reportData)
      {
         // The pair reaches ClosedWithArg handlers as object, so they must cast it back to
         // Couple<string, string>.
         _arg = reportData;
         _view.SetParameters(Messages.Warning, Messages.SendReportWithoutEmail, Windows.Ok, Windows.EditMail);
         ShowView();
      }

      public void ShowDeviceBannedErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.DeviceBanned, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowDoubleLoginErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.DoubleLogin, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowInsufficientFundsMessage()
      {
         _view.SetParameters(Errors.Error, Store.InsufficientFunds, Store.BuyCoins, Windows.Cancel);
         ShowView();
      }

      public void ShowInternalServerErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.InternalServer, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowInvalidDeviceIdErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.InvalidDeviceId, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowInviteFriendsWithoutFacebookDialog()
      {
         _view.SetParameters(Messages.FacebookLogin, Messages.InviteFriendsWithoutLoginMessage, Messages.Login, Windows.Cancel);
         ShowView();
      }

      public void ShowLostConnectionDialog()
      {
         _view.SetParameters(Errors.Error, Errors.ErrorConnection, Common.Reconnect, MainMenu.Quit);
         ShowView();
      }

      public void ShowNotEnoughTeleportScrollDialog()
      {
         _view.SetParameters(Messages.Warning, Store.InsufficientTeleportScroll, Store.Buy, Windows.Cancel);
         ShowView();
      }

      public void ShowPermanentlyBannedUserErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.PermanentlyBannedUser, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowPortalActivateConfirmationDialog()
      {
         _view.SetParameters(Messages.Warning, Messages.PortalUse, Windows.Ok, Windows.Cancel);
         ShowView();
      }

      public void ShowQuitGameDialog()
      {
         _view.SetParameters(MainMenu.Quit, MainMenu.ExitConfirmation, Windows.Ok, Windows.Cancel);
         ShowView();
      }

      public void ShowRateUsDialog()
      {
         // The game name and store name are literal format arguments, not localized resources.
         _view.SetParameters(Common.ReviewGame, string.Format(Messages.RateUsMessage, "Planet of Cubes", "Google Play"), Common.ReviewNow, Common.Later);
         ShowView();
      }

      public void ShowRecordingVideoWithoutFacebookDialog()
      {
         _view.SetParameters(Messages.RecordVideo, Messages.RecordingVideoWithoutLoginMessage, Messages.Login, Windows.Cancel);
         ShowView();
      }

      public void ShowRentChunksQuestion(int count)
      {
         _view.SetParameters(ChunkRent.RentChunk, string.Format(Messages.ConfirmChunksRent, count), Common.Yes, Common.No);
         ShowView();
      }

      public void ShowReportProblemIncorrectEmailDialog(Couple<string, string> reportData)
      {
         _arg = reportData;
         _view.SetParameters(Messages.Warning, Messages.SendReportWithIncorrectEmail, Windows.Ok, Windows.EditMail);
         ShowView();
      }

      public void ShowShareScreenshotWithoutFacebookDialog()
      {
         _view.SetParameters(Messages.ShareScreenshot, Messages.ShareScreenshotWithoutLoginMessage, Messages.Login, Windows.Cancel);
         ShowView();
      }

      public void ShowSuicideDialog()
      {
         _view.SetParameters(Messages.Warning, Messages.Suicide, Common.Yes, Windows.Cancel);
         ShowView();
      }

      public void ShowTeleportToChunkDialog(Vector2i position)
      {
         // _arg is set after SetParameters. Nothing reads it until the view closes, so this order
         // has no effect.
         _view.SetParameters(Common.Teleport, string.Format(ChunkRent.TeleportToChunk, position.X, position.Z), Common.Yes, Windows.Cancel);
         _arg = position;
         ShowView();
      }

      public void ShowUpdateAvailableDialog(string marketUrl)
      {
         // The URL reaches ClosedWithArg handlers as an object.
         _arg = marketUrl;
         _view.SetParameters(Messages.Warning, Messages.UpdateAvailable, MainMenu.Download, Windows.Cancel);
         ShowView();
      }

      public void ShowUserRemovedErrorDialog()
      {
         _view.SetParameters(Errors.Error, ActionErrors.UserRemoved, Windows.Ok, MainMenu.Quit);
         ShowView();
      }

      public void ShowRemoveExpiredChunksDialog(int x, int z)
      {
         _view.SetParameters(Messages.Warning, string.Format(ChunkRent.RemoveExpiredChunks, x, z), Windows.Ok, Windows.Cancel);
         ShowView();
      }

      public void ShowRemoveAllExpiredChunksDialog()
      {
         _view.SetParameters(Messages.Warning, ChunkRent.RemoveAllExpiredChunks, Windows.Ok, Windows.Cancel);
         ShowView();
      }

      public void ShowExpiredChunksDialog()
      {
         _view.SetParameters(Messages.Warning, ChunkRent.ExpiredChunksDialog, Windows.Review, Windows.Cancel);
         ShowView();
      }

      public void ShowChunksWillExpireSoonDialog()
      {
         _view.SetParameters(Messages.Warning, ChunkRent.ChunksWillExpireSoonDialog, Windows.Review, Windows.Cancel);
         ShowView();
      }

      public void ShowInsufficientFundsDialog(long amountLack)
      {
         // The missing amount is formatted into the message.
         _view.SetParameters(Messages.Warning, string.Format(ChunkRent.NotEnoughCoinsIOS, amountLack), Store.GetCoins, Windows.Cancel);
         ShowView();
      }

      /// <summary>
      /// Only the Positive button closes the window here. Any other button leaves closing to the
      /// handler.
      /// </summary>
      protected virtual void ViewOnClosed(WindowButtonType windowButtonType)
      {
         if (windowButtonType == WindowButtonType.Positive)
         {
            Close();
         }

         // On Positive, Close has already run when the handlers are called. Closed fires before
         // ClosedWithArg.
         OnClosed(windowButtonType);
      }

      /// <summary>
      /// Each delegate is copied to a local before the null check, so a handler removed during the
      /// call does not cause a null invocation.
      /// </summary>
      protected virtual void OnClosed(WindowButtonType windowButtonType)
      {
         var closedHandler = _closed;

         if (closedHandler != null)
         {
            closedHandler(windowButtonType);
         }

         var closedWithArgHandler = _closedWithArg;

         if (closedWithArgHandler != null)
         {
            closedWithArgHandler(windowButtonType, _arg);
         }
      }
   }
}
