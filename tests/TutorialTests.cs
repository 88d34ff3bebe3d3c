using System;
using Xunit;

// The tutorial: Play → Survival reconnects to the survival server and, with the TutorialEnabled option on (its
// default), plays the tutorial on the client's offline LocalServer.
public class TutorialTests : PlayerTest
{
    [Fact]
    public void SurvivalStartsTheTutorialItsWorldShowsAndTheFirstGoalAdvances()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        ScreenShowing("UI Root/MainMenu/GameMode/Survival");
        Send("click UI Root/MainMenu/GameMode/Survival");
        ScreenShowing("UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
        Assert.Matches(@"survival#\d+ -> LOGIN_SUCCEEDED_EVENT", ServerLog);

        Send("click UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
        string screen = ScreenContaining("GOAL 1/10");
        Assert.Contains("Map/ChunkletGO x", screen);

        Send("press UI Root/Game/Controls/Joystick/Buttons/2.ForwardButton 3");
        ScreenContaining("GOAL 2/10");

        // The look goal wants a wide turn: a nod across the horizon (pitch 0/360) is a small one.
        Send("drag 900 360 0 15 0.3");
        Send("wait 0.5");
        Send("drag 900 360 0 -30 0.3");
        Send("wait 0.5");
        Send("drag 900 360 0 15 0.3");
        Send("wait 2");
        Assert.Contains("GOAL 2/10", Screen());
        Send("drag 900 360 300 0 1");
        ScreenContaining("GOAL 3/10");
    }

    // Takes screens a second apart until one holds the text.
    private string ScreenContaining(string text)
    {
        return ScreenWhere(screen => screen.Contains(text), "no screen held " + text);
    }
}
