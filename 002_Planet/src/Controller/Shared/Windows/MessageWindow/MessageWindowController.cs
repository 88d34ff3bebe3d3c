/*
 * Drives a modal window with a title and one message. Each Show method formats a localized text,
 * passes it to the view and shows it, and some pass true to ShowView. When the base class calls
 * OnClosed, the override raises Closed, then ClosedWithArg with the stored argument. Adding a
 * handler to either event clears both handlers and the argument, so only one event has a
 * subscriber at a time. The argument is set only when a critical update is shown.
 */
namespace Planet.Controller.Shared.Windows.MessageWindow
{
   using System;
   using Planet.Controller.Shared.AdsTools;
   using static Planet.Enums.LangResources;
   using Planet.Model.Options;
   using Planet.View;
   using Planet.View.Shared.Windows.MessageWindow;

   public class MessageWindowController : ModalViewController, IMessageWindowController
   {
      private readonly ISetupProtocolSettings _setupProtocolSettings;
      private readonly IMessageWindowView _view;

      /// <summary>
      /// Cleared whenever a handler is added to either Closed or ClosedWithArg.
      /// </summary>
      private Action _closed;

      private Action<object> _closedWithArg;

      /// <summary>
      /// Only ShowCriticalUpdateAvailableMessage sets this. Adding any handler resets it to null,
      /// so subscribe first and then show.
      /// </summary>
      private object _arg;

      public MessageWindowController(IViewStack viewStack, IModalViewStack modalViewStack, IMessageWindowView view, ISetupProtocolSettings setupProtocolSettings, IAdsToolsController adsToolsController)
         : base(view, viewStack, modalViewStack, adsToolsController)
      {
         _view = view;
         _setupProtocolSettings = setupProtocolSettings;
      }

      /// <summary>
      /// Adding also clears any ClosedWithArg handler and the argument, so a later subscription to
      /// one event drops a subscriber of the other.
      /// </summary>
      public event Action Closed
      {
         add
         {
            _closed = null;
            _closedWithArg = null;
            _arg = null;
            _closed += value;
         }

         remove
         {
            _closed -= value;
         }
      }

      /// <summary>
      /// Mirrors Closed: adding clears both handlers and _arg, then keeps only the new one.
      /// </summary>
      public event Action<object> ClosedWithArg
      {
         add
         {
            _closed = null;
            _closedWithArg = null;
            _arg = null;
            _closedWithArg += value;
         }

         remove
         {
            _closedWithArg -= value;
         }
      }

      public override IView View
      {
         get
         {
            return _view;
         }
      }

      public void ShowApplicationCrashedLastTimeWarning(int startRadius, int finalRadius)
      {
         // The message reports the chunk load radius changing from startRadius to finalRadius.
         _view.SetParameters(Messages.ApplicationCrashedWarning, string.Format(Messages.RedusingChunkLoadRadius, startRadius, finalRadius), null, 1);
         ShowView();
      }

      public void ShowNicknameAlreadyInUseErrorMessage()
      {
         _view.SetParameters(Errors.Error, Errors.ErrorLoginNicknameAlreadyInUse);
         ShowView();
      }

      public void ShowStorePurchaseError()
      {
         _view.SetParameters(Errors.Error, Errors.StorePurchaseError);
         ShowView();
      }

      public void ShowServerPurchaseError()
      {
         _view.SetParameters(Errors.Error, Errors.ServerPurchaseError);
         ShowView();
      }

      public void ShowDeferredPurchaseProcessed(string name)
      {
         _view.SetParameters(Store.Name, string.Format(Messages.DeferredPurchaseProcessed, name));
         ShowView();
      }

      public void ShowIOSPurchaseDefferedMessage(string name)
      {
         _view.SetParameters(Store.Name, string.Format(Messages.IOSPurchaseDeferred, name));
         ShowView();
      }

      public void ShowIOSDeferredPurchaseSucceeded(string name)
      {
         _view.SetParameters(Store.Name, string.Format(Messages.IOSDeferredPurchaseSucceeded, name));
         ShowView();
      }

      public void ShowIOSDeferredPurchaseFailed(string name)
      {
         _view.SetParameters(Store.Name, string.Format(Messages.IOSDeferredPurchaseFailed, name));
         ShowView();
      }

      public void ShowStoreError()
      {
         _view.SetParameters(Store.Name, Errors.StoreError);
         ShowView();
      }

      public void ShowAlreadyPurchased()
      {
         _view.SetParameters(Store.Name, Errors.AlreadyPurchased);
         ShowView();
      }

      public void ShowNotEnoughInventorySpaceMessage(int availableInventorySpace)
      {
         // The available inventory space is formatted into the message.
         _view.SetParameters(Store.Name, string.Format(Store.NotEnoughInventorySpace, availableInventorySpace));
         ShowView();
      }

      public void ShowRemotePortalIsDisabledMessage()
      {
         _view.SetParameters(Messages.Warning, Messages.PortalActivationFailed);
         ShowView();
      }

      public void ShowTutorialGreetings()
      {
         _view.SetParameters(Tutorial.TutorialTitle, Tutorial.Greetings);
         ShowView();
      }

      public void ShowInternalServerErrorMessage()
      {
         _view.SetParameters(Errors.Error, ActionErrors.InternalServer);
         ShowView();
      }

      public void ShowSpawnZoneRentRestrictionError()
      {
         _view.SetParameters(Errors.Error, ActionErrors.SpawnZoneRentRestriction);
         ShowView();
      }

      public void ShowForbiddenRentZoneError()
      {
         _view.SetParameters(Errors.Error, ActionErrors.ForbiddenRentZone);
         ShowView();
      }

      public void ShowPrivateChunkRestrictionError()
      {
         _view.SetParameters(Errors.Error, ActionErrors.PrivateChunkRestriction);
         ShowView();
      }

      public void ShowSuccessfullChunkRentMessage()
      {
         _view.SetParameters(ChunkRent.RentChunk, ActionErrors.SuccessfullChunkRent);
         ShowView();
      }

      public void ShowSelectRentChunksMessage()
      {
         // Uses the error title for a prompt to select chunks.
         _view.SetParameters(Errors.Error, Messages.SelectRentChunks);
         ShowView();
      }

      public void ShowChunkTitleTooLongMessage()
      {
         _view.SetParameters(Errors.Error, ActionErrors.ChunkTitleTooLong);
         ShowView();
      }

      public void ShowBadRequestMessage()
      {
         // Shows the subscribed-chunks-limit text under the error title.
         _view.SetParameters(Errors.Error, ActionErrors.SubscribedChunksLimitReached);
         ShowView();
      }

      public void ShowBadWordErrorMessage()
      {
         _view.SetParameters(Errors.Error, Errors.ErrorLoginBadWord);
         ShowView();
      }

      public void ShowCriticalUpdateAvailableMessage(string marketUrl)
      {
         // The URL is kept as the argument passed to ClosedWithArg on close.
         _arg = marketUrl;
         _view.SetParameters(Messages.Warning, Messages.CriticalUpdateAvailable);
         ShowView();
      }

      public void ShowEmptyNameErrorMessage()
      {
         // Reuses the name-entry label as the error message text.
         _view.SetParameters(Errors.Error, Messages.EnterNameLabel);
         ShowView();
      }

      public void ShowEnterRoomFailedErrorMessage()
      {
         _view.SetParameters(Errors.Error, Errors.EnterRoomFailed);
         ShowView();
      }

      public void ShowInvalidNicknameErrorMessage()
      {
         // The allowed nickname length range from the protocol settings is formatted into the
         // message.
         _view.SetParameters(Errors.Error, string.Format(ActionErrors.InvalidUsername, _setupProtocolSettings.MinNicknameLength, _setupProtocolSettings.MaxNicknameLength));
         ShowView();
      }

      public void ShowRestoreSessionErrorMessage()
      {
         _view.SetParameters(Errors.Error, ActionErrors.RestoreSessionFailed);
         // From here on, several methods pass true to ShowView and others use the default. The
         // flag is handed to the base class unchanged.
         ShowView(true);
      }

      public void ShowInsufficientFundsMessage()
      {
         // Uses the Store resource, while ShowInsufficientFundsErrorMessage below uses the
         // ActionErrors resource for the same condition.
         _view.SetParameters(Errors.Error, Store.InsufficientFunds);
         ShowView(true);
      }

      public void ShowInsufficientFundsErrorMessage()
      {
         _view.SetParameters(Errors.Error, ActionErrors.InsufficientFunds);
         ShowView();
      }

      public void ShowServerMessage(string message)
      {
         _view.SetParameters(Messages.Warning, message);
         ShowView(true);
      }

      public void ShowRegularBonusMessage(long amount)
      {
         // The bonus amount is formatted into the message.
         _view.SetParameters(Messages.RegularBonus, string.Format(Messages.RegularBonusMessage, amount));
         ShowView(true);
      }

      public void ShowFriendSuggestionBonusMessage(long amount)
      {
         _view.SetParameters(Messages.FriendSuggestionBonus, string.Format(Messages.FriendSuggestionBonusMessage, amount));
         ShowView(true);
      }

      public void ShowFacebookRegistrationBonusMessage(long amount)
      {
         _view.SetParameters(Messages.FacebookRegistrationBonus, string.Format(Messages.FacebookRegistrationBonusMessage, amount));
         ShowView(true);
      }

      public void ShowTeleportErrorMessage()
      {
         _view.SetParameters(Errors.Error, Errors.TeleportInvalidCoordinates);
         ShowView(true);
      }

      public void ShowTooManyRequestsErrorMessage()
      {
         _view.SetParameters(Errors.Error, ActionErrors.TooManyRequests);
         ShowView();
      }

      public void ShowHowToGetBonusMessage(bool loggedInViaFacebook)
      {
         // Starts from the bonus hint. For a player not logged in via Facebook, it appends a space
         // and the Facebook login text, so "A" becomes "A B".
         var messageBuilder = new System.Text.StringBuilder(Store.HowToGetBonus);
         if (!loggedInViaFacebook)
         {
            messageBuilder.AppendFormat(" {0}", Store.LoginViaFacebook);
         }

         // The hint is shown under the error title.
         _view.SetParameters(Errors.Error, messageBuilder.ToString());
         ShowView(true);
      }

      public void ShowCantChangeTitleExpiredChunk()
      {
         _view.SetParameters(Messages.Warning, ChunkRent.CantChangeTitleExpiredChunk);
         ShowView(true);
      }

      public void ShowCantRemoveNonExpiredChunkMessage()
      {
         _view.SetParameters(Messages.Warning, ChunkRent.CantRemoveNonExpiredChunk);
         ShowView(true);
      }

      /// <summary>
      /// Takes no button type. Closed runs before ClosedWithArg, and each delegate is copied to a
      /// local before its null check.
      /// </summary>
      protected override void OnClosed()
      {
         var closedHandler = _closed;

         if (closedHandler != null)
         {
            closedHandler();
         }

         var closedWithArgHandler = _closedWithArg;

         if (closedWithArgHandler != null)
         {
            closedWithArgHandler(_arg);
         }
      }
   }
}
