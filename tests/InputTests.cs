using System;
using System.IO;
using Xunit;

// The player's input on the creative map: a held joystick button walks, a tap on the ground places the hand's block,
// a held finger digs it.
public class InputTests : PlayerTest
{
    // The ground a few blocks ahead of the player on the creative map (screen pixels from the bottom-left).
    const string Ground = "640 100";

    // Takes the player's output lines until one holds the text.
    void PlayerPrints(string text)
    {
        string line;
        do Assert.True(_playerLines.TryTake(out line, TimeSpan.FromSeconds(30)), "the player never printed " + text);
        while (!line.Contains(text));
    }

    [Fact]
    public void PressingTheJoysticksForwardButtonWalksIntoTheNextChunk()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        Send("press UI Root/Game/Controls/Joystick/Buttons/2.ForwardButton 3");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"6\"");
    }

    [Fact]
    public void ATapOnTheGroundPlacesABlock()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        Send("tap " + Ground);
        WaitUntil(() => ServerLog.Contains("<- PUT_BLOCK_ACTION"), 20);
    }

    [Fact]
    public void HoldingAFingerOnTheGroundDigsItsBlock()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        Send("hold " + Ground + " 3.5");
        PlayerPrints("HAND_ACTION: [gesture:STARTED_DIGGING");
        PlayerPrints("HAND_ACTION: [gesture:FINISHED_DIGGING");
        PlayerPrints("chunkPosition: (3, 5); blockType: 0");
        WaitUntil(() => ServerLog.Contains("<- PUT_BLOCK_ACTION"), 20);
    }
}

// A development build's debug panel: a double-click hides it, and the choice is kept in the saved settings.
public class DebugPanelTests : PlayerTest
{
    protected override string[] PlayerSettings => new[] { "PLANET_DEVELOPMENT_BUILD=1" };

    [Fact]
    public void ADoubleClickHidesTheDebugPanelAndTheChoiceIsSaved()
    {
        const string panel = "UI Root/Game/Toolbox/DebugPanel/ColliderWidget";
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        ScreenShowing(panel);
        Send("click " + panel);
        Send("click " + panel);
        QuitPlayer();
        Assert.Contains("i\tDEBUG_INFO\t0", File.ReadAllText(_prefs));
    }
}
