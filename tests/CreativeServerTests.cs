using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// The creative map's actions on the game-server stand-in, through the player; a second player is a second
// Player.dll (AsSecond). The server keeps its state in a file of the test's own.
public abstract class CreativeMapTest : PlayerTest
{
    protected readonly string _state;
    protected Process _second, _restarted;
    private BlockingCollection<string> _secondLines;

    protected CreativeMapTest(params string[] serverSettings) : this(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json"), serverSettings)
    {
    }

    private CreativeMapTest(string state, string[] serverSettings) : base(serverSettings.Append("GAME_SERVER_STATE=" + state).ToArray())
    {
        _state = state;
    }

    protected void Chat(string line)
    {
        Send("click UI Root/Game/HUD/TopButtons/ChatButton");
        ScreenShowing("UI Root/ModalWindowsPanel/ChatInputWindow/PositiveButton");
        Send("type UI Root/ModalWindowsPanel/ChatInputWindow/TextInput " + line);
        Send("click UI Root/ModalWindowsPanel/ChatInputWindow/PositiveButton");
    }

    protected void OpenGameMenu(string button)
    {
        Send("click UI Root/Game/HUD/TopButtons/MenuButton");
        ScreenShowing("UI Root/Game/Windows/GameMenu/Content/" + button);
        Send("click UI Root/Game/Windows/GameMenu/Content/" + button);
    }

    public override void Dispose()
    {
        base.Dispose();
        foreach (var process in new[] { _second, _restarted })
            if (process != null && !process.HasExited) process.Kill(true);
        File.Delete(_state);
    }

    // Runs the commands on the second player, then switches back to the first.
    protected void AsSecond(Action commands)
    {
        var first = (_player, _playerLines);
        var lines = new BlockingCollection<string>();
        if (_second == null)
            _second = Start("stubs/Player/bin/Debug/net10.0/Player.dll", Path.GetTempFileName(), lines.Add);
        _player = _second;
        _playerLines = _secondLines ??= lines;
        try { commands(); }
        finally { (_player, _playerLines) = first; }
    }
}

public class CreativeServerTests : CreativeMapTest
{

    [Fact]
    public void ADoorPutAndUsedByAnotherShowsAndIsStillThereAfterRejoining()
    {
        // The ground a few blocks ahead of a player who has just joined (screen pixels from the bottom-left).
        const string ground = "tap 640 100";
        LogInAsGuest();
        Assert.Contains("UI Root/Game/HUD/TTL/Label label \"0‡ 0®\"", JoinCreativeMap(3, 5));
        AsSecond(() =>
        {
            LogInAsGuest();
            JoinCreativeMap(3, 5);
        });
        WaitUntil(() => ServerLog.Contains("creative#1 -> NEIGHBOUR_ADDED_EVENT"), 30);
        // The creative inventory's slot 108 is the wooden door; once the closed window gives the touches back (the
        // touch input starts 50 ms after), a tap on the ground puts it there.
        Send("click UI Root/Game/Toolbox/Hotbar/InnerBackground/ShowInventoryButton");
        ScreenShowing("UI Root/Game/Toolbox/InventoryWindow/BackgroundInner/Palette/ScrollView/ItemsGrid/0108/BackgroundSprite sprite ");
        Send("click UI Root/Game/Toolbox/InventoryWindow/BackgroundInner/Palette/ScrollView/ItemsGrid/0108/BackgroundSprite");
        Send("click UI Root/Game/Toolbox/InventoryWindow/BackgroundInner/TopStrip/CloseButton");
        Send("wait 1");
        Send(ground);
        ScreenShowing("UI Root/ModalWindowsPanel/DialogCheckboxWindow/MessageLabel label \"ChangesRollbackMessage\"");
        Send("click UI Root/ModalWindowsPanel/DialogCheckboxWindow/NegativeButton");
        // The second player gets both halves, and its tap at the same point opens the door it shows.
        WaitUntil(() => ServerLog.Split("creative#2 -> PUT_BLOCK_EVENT").Length > 2, 20);
        AsSecond(() => Send(ground));
        WaitUntil(() => ServerLog.Contains("creative#2 <- USE_BLOCK_ACTION") && ServerLog.Split("creative#1 -> PUT_BLOCK_EVENT").Length > 2, 20);
        OpenGameMenu("8.QuitButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        // Back on the map, the chunk's kept changes count down to their expiry (3 days) on the HUD.
        Assert.Contains("UI Root/Game/HUD/TTL/Label label \"2© 23‡\"", JoinCreativeMap(3, 5));
    }

    [Fact]
    public void AChatLineShowsInTheChatWindowUntilTheChatIsCleared()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        // A line that comes before the chat window's first layout is dropped (ChatMessagesWindowView.Add), as a user's
        // first words the moment the map shows would be.
        Send("wait 1");
        Chat("hello there");
        ScreenShowing("UI Root/Game/HUD/ChatMessagesWindow/ScrollView/Items/0000000/TextLabel label \"Guest1000> [FFFFFF]hello there\"");
        Assert.Contains("-> CHAT_EVENT", ServerLog);
        // The chat toggle list's Clear empties the window.
        Send("click UI Root/Game/HUD/TopButtons/ToggleChatButton");
        Send("click UI Root/Game/HUD/TopButtons/ToggleChatButton/Items/Background/Grey/LightGrey/List/Clear");
        ScreenWhere(screen => !screen.Contains("ChatMessagesWindow/ScrollView/Items/"), "the cleared chat still shows its line");
    }

    [Fact]
    public void ASecondPlayerIsListedItsMovesShowAndTeleportToItMovesTheFirst()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        AsSecond(() =>
        {
            LogInAsGuest();
            JoinCreativeMap(-4, 7);
        });
        WaitUntil(() => ServerLog.Contains("creative#1 -> NEIGHBOUR_ADDED_EVENT"), 30);
        Send("click UI Root/Game/HUD/TopButtons/PlayerTeleport");
        ScreenShowing("UI Root/Game/Windows/PlayersList/Background/InfoLabel label \"Players (2)\"",
            "UI Root/Game/Windows/PlayersList/ScrollView/Container/Guest1001/Label label \"Guest1001\"");
        Send("click UI Root/Game/Windows/PlayersList/ScrollView/Container/Guest1001");
        ScreenShowing("UI Root/ModalWindowsPanel/TeleportToPlayerWindow/PlayerIcon/NameLabel label \"Guest1001\"");
        Send("click UI Root/ModalWindowsPanel/TeleportToPlayerWindow/PositiveButton");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelX label \"-4\"", "UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"7\"");
        // The second's teleport reaches the first as a move.
        AsSecond(() =>
        {
            OpenGameMenu("4.Map");
            ScreenShowing("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
            Send("type UI Root/Shared/MapWindow/BackgroundInner/CoordinatesInput 9:9");
            Send("click UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        });
        WaitUntil(() => ServerLog.Contains("creative#1 -> PLAYER_MOVE_EVENT"), 30);
    }

    [Fact]
    public void TeleportFromTheMapWindowMovesTheHudToTheTypedChunk()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        OpenGameMenu("4.Map");
        ScreenShowing("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        Send("type UI Root/Shared/MapWindow/BackgroundInner/CoordinatesInput 10:-4");
        Send("click UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelX label \"10\"", "UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"-4\"");
        Assert.Contains("-> TELEPORT_SUCCEEDED_EVENT", ServerLog);
    }

    [Fact]
    public void ARestartOfTheServerMidGameEndsBackOnTheMap()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        WaitUntil(() => ServerLog.Contains("<- PLAYER_ACTIVATED_ACTION"), 30);
        _server.Kill(true);
        _server.WaitForExit();
        _restarted = StartServer("GAME_SERVER_STATE=" + _state);
        // The client retries for about 8 s; where the server took longer to come back, the user presses Reconnect.
        WaitUntil(() =>
        {
            if (ServerLog.Split("listening on 127.0.0.1:443").Length > 2 && Screen().Contains("UI Root/ModalWindowsPanel/DialogWindow/PositiveButton"))
                Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
            return ServerLog.Contains("-> MAP_REJOINED_EVENT");
        }, 60);
        Send("wait 3");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelX label \"3\"", "UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"5\"",
            "UI Root/Game/HUD/TopButtons/MenuButton");
        Assert.Contains("-> RESTORE_USER_SESSION_SUCCEEDED_EVENT", ServerLog);
    }
}

// Rent on a short rent day (GAME_SERVER_RENT_DAY_SECONDS), so that its expiry can be seen.
public class CreativeRentTests : CreativeMapTest
{
    public CreativeRentTests() : base("GAME_SERVER_RENT_DAY_SECONDS=10")
    {
    }

    [Fact]
    public void ARentedChunkIsListedRenamedRenewedAndOnceExpiredCleanedUp()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        // The rent window's first chunk button is chunk -3:-1 (the grid's corner), rented for one day.
        OpenGameMenu("3.BuyChunkButton");
        ScreenShowing("UI Root/Game/HUD/RentChunk/RentButton");
        Send("click UI Root/Game/HUD/RentChunk/Buttons/ChunkButton");
        Send("click UI Root/Game/HUD/RentChunk/RentButton");
        ScreenShowing("UI Root/ModalWindowsPanel/SliderWindow/CoinsLabelCenter label \"100\"");
        Send("type UI Root/ModalWindowsPanel/SliderWindow/TextInput 1");
        ScreenShowing("UI Root/ModalWindowsPanel/MessageWindow/MessageLabel label \"SuccessfulChunkRent\"");
        Send("click UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
        Send("click UI Root/Game/HUD/RentChunk/ChunkListButton");
        var item = "UI Root/Game/Windows/RentedChunksList/ScrollView/Container/-3:-1";
        ScreenShowing(item + "/Teleport/Label label \"-3:-1\"");
        // Renamed; renewed for a day at 10 coins, out of the 90 left.
        Send("click " + item + "/Rename");
        ScreenShowing("UI Root/ModalWindowsPanel/InputWindow/WindowLabel label \"EnterChunkTitle\"");
        Send("type UI Root/ModalWindowsPanel/InputWindow/TextInput home");
        Send("click UI Root/ModalWindowsPanel/InputWindow/PositiveButton");
        item = "UI Root/Game/Windows/RentedChunksList/ScrollView/Container/home";
        ScreenShowing(item + "/Teleport/Label label \"home\"");
        Send("click " + item + "/Rent");
        ScreenShowing("UI Root/ModalWindowsPanel/SliderWindow/CoinsLabelCenter label \"90\"");
        Send("type UI Root/ModalWindowsPanel/SliderWindow/TextInput 1");
        ScreenShowing("UI Root/ModalWindowsPanel/MessageWindow/MessageLabel label \"SuccessfulChunkRent\"");
        Send("click UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
        // Two (short) rent days after renting, the reopened list shows it expired; clean-up frees it.
        WaitUntil(() =>
        {
            Send("click UI Root/Game/Windows/RentedChunksList/Background/CancelButton");
            Send("click UI Root/Game/HUD/RentChunk/ChunkListButton");
            return Screen().Contains(item + "/Teleport/TimeLeftLabel label \"RentTimeExpired\"");
        }, 40);
        Send("click " + item + "/Remove");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"RemoveExpiredChunks\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        ScreenShowing("UI Root/Game/Windows/RentedChunksList/Background/TitleLabel label \"NotHaveRentedChunks\"");
        Assert.Contains("-> CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT", ServerLog);
    }
}
