/*
 * Generic dialog window contract with one Show method per case, including errors, bans, rent
 * prompts, teleport, chunk expiry and funds. Results come back through Closed with the pressed
 * WindowButtonType, or through ClosedWithArg with an added object. Several other window contracts
 * inherit it and redeclare Closed with richer payloads.
 */
namespace Planet.Controller.Shared.Windows.DialogWindow
{
    using System;
    using Planet.Enums.View;
    using Planet.Tools;
    using Planet.Tools.Map;

    public interface IDialogWindowController : IInteractableViewController, IModalBaseViewController, IViewController
    {
        event Action<WindowButtonType> Closed;

        event Action<WindowButtonType, object> ClosedWithArg;

        /// <summary>
        /// Takes the ban time split into minutes and seconds.
        /// </summary>
        void ShowBannedUserErrorDialog(long minutes, long seconds);

        /// <summary>
        /// Takes report data as a Couple of two strings; ShowReportProblemIncorrectEmailDialog
        /// takes the same type.
        /// </summary>
        void ShowConfirmationSendReportWithoutEmailDialog(Couple<string, string> reportData);

        void ShowDeviceBannedErrorDialog();

        void ShowDoubleLoginErrorDialog();

        void ShowInsufficientFundsMessage();

        void ShowInternalServerErrorDialog();

        void ShowInvalidDeviceIdErrorDialog();

        void ShowInviteFriendsWithoutFacebookDialog();

        void ShowLostConnectionDialog();

        void ShowNotEnoughTeleportScrollDialog();

        void ShowPermanentlyBannedUserErrorDialog();

        void ShowPortalActivateConfirmationDialog();

        void ShowQuitGameDialog();

        void ShowRateUsDialog();

        void ShowRecordingVideoWithoutFacebookDialog();

        void ShowRentChunksQuestion(int count);

        void ShowReportProblemIncorrectEmailDialog(Couple<string, string> reportData);

        void ShowShareScreenshotWithoutFacebookDialog();

        void ShowSuicideDialog();

        void ShowTeleportToChunkDialog(Vector2i position);

        /// <summary>
        /// Takes the market URL as a string, as
        /// IMessageWindowController.ShowCriticalUpdateAvailableMessage does.
        /// </summary>
        void ShowUpdateAvailableDialog(string marketUrl);

        void ShowUserRemovedErrorDialog();

        /// <summary>
        /// Takes separate x and z ints rather than the Vector2i used by ShowTeleportToChunkDialog.
        /// </summary>
        void ShowRemoveExpiredChunksDialog(int x, int z);

        void ShowRemoveAllExpiredChunksDialog();

        void ShowExpiredChunksDialog();

        void ShowChunksWillExpireSoonDialog();
        /// <summary>
        /// Differs from ShowInsufficientFundsMessage by taking the missing amount as a long.
        /// </summary>
        void ShowInsufficientFundsDialog(long amountLack);
    }
}
