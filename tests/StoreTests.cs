/*
 * Exercises the store, skin choice, nickname and problem-report answers by clicking through the
 * player's UI. Each step waits for a screen entry and then checks the server log. Coin counts on
 * screen trace each purchase, and a restart shows that a skin choice persists.
 */
using Xunit;

// The server stand-in's store, nickname, skin and problem-report answers, through the player.
public class StoreTests : PlayerTest
{
    /// <summary>
    /// UI paths reused by several steps.
    /// </summary>
    private const string Username = "UI Root/Shared/Options/ProfileGroup/Username";
    private const string Input = "UI Root/ModalWindowsPanel/InputWindow/TextInput";
    private const string SkinList = "UI Root/Shared/SkinList";

    [Fact]
    public void TheStoreListsTheCatalogueABoughtPackIsOwnedAndTooFewCoinsShowTheFundsMessage()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/StoreButton");
        // A fresh guest starts with 100 coins, and the grid lists packs 100 and 110.
        ScreenShowing("UI Root/Shared/Store/Header/Coins/Background/CountLabel label \"100\"",
            "UI Root/Shared/Store/Items/Grid/100/NameLabel label \"Knights\"",
            "UI Root/Shared/Store/Items/Grid/110/NameLabel label \"Monsters\"");

        Send("click UI Root/Shared/Store/Items/Grid/100");
        ScreenShowing(SkinList + "/BuyButton/Price/Label label \"60\"");
        Send($"click {SkinList}/BuyButton");
        ScreenShowing("UI Root/ModalWindowsPanel/BuyStoreItemWindow/PositiveButton");
        Send("click UI Root/ModalWindowsPanel/BuyStoreItemWindow/PositiveButton");
        // 100 coins minus the 60 price leaves 40, the count that proves the purchase went through.
        string owned = ScreenShowing(SkinList + "/Header/Coins/Background/CountLabel label \"40\"");
        // An owned pack no longer offers a buy button.
        Assert.DoesNotContain(SkinList + "/BuyButton", owned);
        Assert.Contains("bought Knights (100) for 60, 40 coins left", ServerLog);

        Send($"click {SkinList}/BackButton");
        ScreenShowing("UI Root/Shared/Store/Items/Grid/110/NameLabel label \"Monsters\"");
        Send("click UI Root/Shared/Store/Items/Grid/110");
        ScreenShowing(SkinList + "/BuyButton/Price/Label label \"80\"");
        Send($"click {SkinList}/BuyButton");
        ScreenShowing("UI Root/ModalWindowsPanel/BuyStoreItemWindow/PositiveButton");
        Send("click UI Root/ModalWindowsPanel/BuyStoreItemWindow/PositiveButton");
        // Monsters costs 80 and only 40 coins remain, so the purchase is refused with the funds
        // message.
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"InsufficientFunds\"");
    }

    [Fact]
    public void ABoughtSkinIsChosenAndStaysChosenInTheNextRun()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/StoreButton");
        ScreenShowing("UI Root/Shared/Store/Items/Grid/110/NameLabel label \"Monsters\"");
        Send("click UI Root/Shared/Store/Items/Grid/110");
        ScreenShowing(SkinList + "/ListBackground/Items/111/NameLabel label \"Goblin\"");
        Send($"click {SkinList}/ListBackground/Items/111");
        ScreenShowing("UI Root/ModalWindowsPanel/BuySkinItemWindow/PositiveButton");
        Send("click UI Root/ModalWindowsPanel/BuySkinItemWindow/PositiveButton");
        // The coin count drops from 100 to 65 after the Goblin skin is bought.
        ScreenShowing(SkinList + "/Header/Coins/Background/CountLabel label \"65\"");
        Send($"click {SkinList}/BackButton");
        // Waits for the server to confirm the skin change before quitting, so the choice is stored
        // before the next run.
        WaitUntil(() => ServerLog.Contains("-> CHANGE_SKIN_SUCCEEDED_EVENT"), 20);
        QuitPlayer();

        StartPlayer();
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/3.SkinButton");
        // The drop-down shows the chosen skin's pack in the new run, so the choice came back from
        // saved state.
        ScreenShowing(SkinList + "/Header/DropDown/_label label \"Monsters\"");
    }

    [Fact]
    public void TheNicknameChangesInOptionsAndAnEmptyOneShowsItsError()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/2.OptionsButton");
        ScreenShowing(Username + "/Value label \"Guest1000\"");

        Send("click " + Username);
        ScreenShowing(Input);
        Send($"type {Input} Steve_2");
        // The label updating, together with the success event in the log, shows the server
        // accepted the new name.
        ScreenShowing(Username + "/Value label \"Steve_2\"");
        Assert.Contains("-> CHANGE_NICKNAME_SUCCEEDED_EVENT", ServerLog);

        Send("click " + Username);
        ScreenShowing(Input);
        // Typing nothing submits an empty name, which the client answers with its EnterNameLabel
        // error.
        Send($"type {Input} ");
        ScreenShowing("UI Root/ModalWindowsPanel/MessageWindow/WindowLabel label \"Error\"",
            "UI Root/ModalWindowsPanel/MessageWindow/MessageLabel label \"EnterNameLabel\"");
    }

    [Fact]
    public void AProblemReportFromHelpAppearsInTheServerLog()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/4.HelpButton");
        ScreenShowing("UI Root/MainMenu/OnlineHelp/Items/Container/ProblemReport");
        Send("click UI Root/MainMenu/OnlineHelp/Items/Container/ProblemReport");
        ScreenShowing("UI Root/ModalWindowsPanel/ReportProblem/MessageInput");
        Send("type UI Root/ModalWindowsPanel/ReportProblem/MessageInput The store shows no coins");
        Send("type UI Root/ModalWindowsPanel/ReportProblem/TextInput tester@example.com");
        // The report reaches the server with the typed email, message and the client's build
        // number.
        WaitUntil(() => ServerLog.Contains("email=\"tester@example.com\" message=\"The store shows no coins\" build=\"23\""), 20);

        // An incorrect email is sent as typed after Ok; a later, unrelated dialog's answer leaves the report alone.
        Send("click UI Root/MainMenu/OnlineHelp/Items/Container/ProblemReport");
        ScreenShowing("UI Root/ModalWindowsPanel/ReportProblem/MessageInput");
        Send("type UI Root/ModalWindowsPanel/ReportProblem/MessageInput Chunks load slowly");
        Send("type UI Root/ModalWindowsPanel/ReportProblem/TextInput tester");
        // An email without an at sign prompts for confirmation before the report is sent.
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"SendReportWithIncorrectEmail\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        WaitUntil(() => ServerLog.Contains("email=\"tester\" message=\"Chunks load slowly\""), 20);
        Send("click UI Root/MainMenu/OnlineHelp/CancelButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/InviteFriendsButton");
        Send("click UI Root/MainMenu/MainMenu/InviteFriendsButton");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"InviteFriendsWithoutLoginMessage\"");
        // Answering an unrelated dialog with No must not reopen or resend the report window.
        Send("click UI Root/ModalWindowsPanel/DialogWindow/NegativeButton");
        Send("wait 2");
        // The pause gives any wrongly triggered report window time to show before the screen is
        // checked.
        Assert.DoesNotContain("UI Root/ModalWindowsPanel/ReportProblem", Screen());
    }
}
