using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// The furnace through the player. Four logs and a furnace are the guest's from the start: the server is started
// again on a state file that gives them to the first guest (id 1000).
public partial class SurvivalTests
{
    const string Furnace = "UI Root/Game/Toolbox/FurnaceWindow/BackgroundInner/";
    Process _seeded;

    public override void Dispose()
    {
        base.Dispose();
        if (_seeded != null && !_seeded.HasExited) _seeded.Kill(true);
    }

    [Fact]
    public void AFurnaceGivenFuelAndALogYieldsCharcoal()
    {
        var state = Path.GetTempFileName();
        File.WriteAllText(state, "{\"Accounts\":{},\"NextUserId\":1000,\"Epoch\":" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            + ",\"Worlds\":{\"survival\":{\"Name\":\"survival\",\"Players\":{\"1000\":{\"Inventory\":[{\"item_type\":17,\"size\":4},{\"item_type\":61,\"size\":1}"
            + string.Concat(Enumerable.Repeat(",null", 38)) + "]}}}}}");
        _server.Kill(true);
        _server.WaitForExit();
        _seeded = Start("stubs/GameServer/bin/Debug/net10.0/GameServer.dll", null, line => { lock (_serverLog) _serverLog.AppendLine(line); }, "GAME_SERVER_STATE=" + state);
        WaitUntil(() => ServerLog.Split("listening on 127.0.0.1:443").Length > 2, 20);
        JoinSurvival();
        WalkOutOfTheSpawn();
        Send($"click {Hotbar}0001/BackgroundSprite");
        ScreenShowing("UI Root/Game/Toolbox/Hotbar/BlockNameLabel label \"FURNACE\"");
        Send("tap " + Ground);
        WaitUntil(() => ServerLog.Contains("<- PUT_BLOCK_ACTION"), 20);
        Send("tap " + Ground);
        ScreenShowing(Furnace + "Palette/ScrollView/ItemsGrid/0000/CountLabel label \"4\"");
        // A log into the source slot (selected at first), then one into the fuel slot: the furnace lights.
        Send($"press {Furnace}Palette/ScrollView/ItemsGrid/0000/BackgroundSprite 0.2");
        WaitUntil(() => Count("<- MOVE_INVENTORY_ITEM_ACTION") == 1, 20);
        Send($"click {Furnace}RightSection/FurnaceSlots/0001/BackgroundSprite");
        Send($"press {Furnace}Palette/ScrollView/ItemsGrid/0000/BackgroundSprite 0.2");
        WaitUntil(() => ServerLog.Contains("-> PUT_BLOCK_EVENT"), 20);
        // Ten seconds on, the output slot's charcoal (the game's coal, 263) is taken and held.
        WaitUntil(() => Count("-> BLOCK_ENTITY_UPDATED_EVENT") == 2, 30);
        Send($"click {Furnace}RightSection/FurnaceSlots/0002/BackgroundSprite");
        WaitUntil(() => Count("<- MOVE_INVENTORY_ITEM_ACTION") == 3, 20);
        Send("key Escape");
        Send($"click {Hotbar}0001/BackgroundSprite");
        ScreenShowing("UI Root/Game/Toolbox/Hotbar/BlockNameLabel label \"COAL\"");
    }
}
