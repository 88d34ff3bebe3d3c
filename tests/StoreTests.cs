using Xunit;

// The server stand-in's store, nickname, skin and problem-report answers, through the player.
public class StoreTests : PlayerTest
{
    private const string Username = "UI Root/Shared/Options/ProfileGroup/Username";
    private const string Input = "UI Root/ModalWindowsPanel/InputWindow/TextInput";

    [Fact]
    public void TheNicknameChangesInOptionsAndAnEmptyOneShowsItsError()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/2.OptionsButton");
        ScreenShowing(Username + "/Value label \"Guest1000\"");

        Send("click " + Username);
        ScreenShowing(Input);
        Send($"type {Input} Steve_2");
        ScreenShowing(Username + "/Value label \"Steve_2\"");
        Assert.Contains("-> CHANGE_NICKNAME_SUCCEEDED_EVENT", ServerLog);

        Send("click " + Username);
        ScreenShowing(Input);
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
        WaitUntil(() => ServerLog.Contains("email=\"tester@example.com\" message=\"The store shows no coins\" build=\"23\""), 20);
    }
}
