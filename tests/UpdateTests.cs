/*
 * Starts a server that reports a newer version than the client's. The client must show the update
 * dialog, open the store URL and then return to the login menu.
 */
using Xunit;

// The server offers an update to the client's version, 2.1.5 (GAME_SERVER_LATEST_VERSION).
public class UpdateTests : PlayerTest
{
    /// <summary>
    /// Version 2.2 is above the client's 2.1.5, so the update offer appears at startup.
    /// </summary>
    public UpdateTests() : base("GAME_SERVER_LATEST_VERSION=2.2") { }

    [Fact]
    public void TheUpdateAvailableDialogShowsAndItsDownloadOpensTheMarketUrl()
    {
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"UpdateAvailable\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        // The player logs opened URLs, which this check reads off the screen dump.
        ScreenWhere(screen => screen.Contains("OpenURL: market://details?id=com.example.planetofc"), "no market URL opened");
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
    }
}
