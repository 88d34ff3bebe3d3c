using Xunit;

// The furnace through the player: the guest holds four logs and a furnace.
public class FurnaceTests : SurvivalTest
{
    const string Furnace = "UI Root/Game/Toolbox/FurnaceWindow/BackgroundInner/";

    public FurnaceTests() : base(Seeded("{\"item_type\": 17, \"size\": 4}", "{\"item_type\": 61, \"size\": 1}"))
    {
    }

    [Fact]
    public void AFurnaceGivenFuelAndALogYieldsCharcoal()
    {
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
