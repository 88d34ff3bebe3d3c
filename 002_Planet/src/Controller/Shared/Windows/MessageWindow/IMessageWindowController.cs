/*
 * Message window contract with one Show method per message, covering errors, bonuses, purchase
 * results, chunk rent notices and the tutorial greeting. Most take no arguments; the rest take one
 * value to show, such as an amount, a name, a URL or a pair of radii. ClosedWithArg reports
 * closure with an object. ShowInsufficientFundsMessage is declared here and in
 * IDialogWindowController alike.
 */
namespace Planet.Controller.Shared.Windows.MessageWindow
{
    using System;

    public interface IMessageWindowController : IInteractableViewController, IModalBaseViewController, IViewController
    {
        event Action<object> ClosedWithArg;

        void ShowInsufficientFundsMessage();

        void ShowBadWordErrorMessage();

        void ShowInvalidNicknameErrorMessage();

        void ShowEmptyNameErrorMessage();

        void ShowCriticalUpdateAvailableMessage(string marketUrl);

        void ShowBadRequestMessage();

        void ShowEnterRoomFailedErrorMessage();

        void ShowTeleportErrorMessage();

        void ShowTooManyRequestsErrorMessage();

        void ShowRestoreSessionErrorMessage();

        /// <summary>
        /// Takes the message text directly as a string.
        /// </summary>
        void ShowServerMessage(string message);

        /// <summary>
        /// The three bonus messages each take the amount as a long.
        /// </summary>
        void ShowRegularBonusMessage(long amount);

        void ShowFriendSuggestionBonusMessage(long amount);

        void ShowFacebookRegistrationBonusMessage(long amount);

        /// <summary>
        /// Takes two ints, the start radius first and then the final radius.
        /// </summary>
        void ShowApplicationCrashedLastTimeWarning(int startRadius, int finalRadius);

        void ShowNicknameAlreadyInUseErrorMessage();

        void ShowRemotePortalIsDisabledMessage();

        void ShowTutorialGreetings();

        void ShowInternalServerErrorMessage();

        void ShowInsufficientFundsErrorMessage();

        void ShowSpawnZoneRentRestrictionError();

        void ShowForbiddenRentZoneError();

        void ShowPrivateChunkRestrictionError();

        void ShowSuccessfullChunkRentMessage();

        void ShowSelectRentChunksMessage();

        void ShowChunkTitleTooLongMessage();

        void ShowStorePurchaseError();

        void ShowServerPurchaseError();

        /// <summary>
        /// The four deferred-purchase messages each take a name string.
        /// </summary>
        void ShowDeferredPurchaseProcessed(string name);

        void ShowIOSPurchaseDefferedMessage(string name);

        void ShowIOSDeferredPurchaseSucceeded(string name);

        void ShowIOSDeferredPurchaseFailed(string name);

        void ShowStoreError();

        void ShowAlreadyPurchased();

        /// <summary>
        /// Takes the available inventory space as an int.
        /// </summary>
        void ShowNotEnoughInventorySpaceMessage(int availableInventorySpace);

        /// <summary>
        /// Takes a bool about Facebook login.
        /// </summary>
        void ShowHowToGetBonusMessage(bool loggedInViaFacebook);

        void ShowCantChangeTitleExpiredChunk();

        void ShowCantRemoveNonExpiredChunkMessage();
    }
}
