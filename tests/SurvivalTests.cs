using System;
using System.IO;
using System.Linq;
using Xunit;

// Survival through the player: the helpers the survival tests share. The guest has the tutorial behind it
// (TutorialEnabled off in its settings).
public abstract class SurvivalTest : PlayerTest
{
    protected const string Forward = "UI Root/Game/Controls/Joystick/Buttons/2.ForwardButton";
    protected const string Hotbar = "UI Root/Game/Toolbox/Hotbar/InnerBackground/";
    // The ground a few blocks ahead of the player, and a little to its right (screen pixels from the bottom-left).
    protected const string Ground = "640 100", GroundRight = "800 100";

    protected SurvivalTest(params string[] serverSettings) : base(serverSettings)
    {
    }

    // The server setting for a state file in which the first guest to register (id 1000) holds these stacks (JSON
    // pItemStacks, from slot 0) on the survival map.
    protected static string Seeded(params string[] stacks)
    {
        var state = Path.GetTempFileName();
        File.WriteAllText(state, "{\"Accounts\": {}, \"NextUserId\": 1000, \"Epoch\": " + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            + ", \"Worlds\": {\"survival\": {\"Name\": \"survival\", \"Players\": {\"1000\": {\"Inventory\": ["
            + string.Join(", ", stacks.Concat(Enumerable.Repeat("null", 40 - stacks.Length))) + "]}}}}}");
        return "GAME_SERVER_STATE=" + state;
    }

    protected static string Heart(int i, string state)
    {
        return $"UI Root/Game/HUD/LivesStats/{i} sprite life-{state}";
    }

    // A guest whose saved settings say the tutorial is done: Play, Survival; returns once the HUD shows full hearts.
    protected void JoinSurvival()
    {
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        QuitPlayer();
        File.AppendAllText(_prefs, "i\tTutorialEnabled\t0\n");
        StartPlayer();
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        ScreenShowing("UI Root/MainMenu/GameMode/Survival");
        Send("click UI Root/MainMenu/GameMode/Survival");
        ScreenLoadedShowing(Heart(0, "full"), Heart(9, "full"));
    }

    // Out of the spawn area (no digging or building there): north into chunk 0:2.
    protected void WalkOutOfTheSpawn()
    {
        Send($"press {Forward} 7");
        Send("wait 7.5");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"2\"");
    }

    // How often the server log holds text (after the first line holding from, if given).
    protected int Count(string text, string from = null)
    {
        var log = ServerLog;
        return log.Substring(from == null ? 0 : log.IndexOf(from)).Split(text).Length - 1;
    }
}

// The HUD's hearts, death and respawn, a dug block's item picked up, a craft at a workbench, a chest that takes an
// item, a teleport scroll bought at the portal.
public class SurvivalTests : SurvivalTest
{
    const string Craft = "UI Root/Game/Toolbox/CraftWindow/BackgroundInner/";

    // The starter logs become planks and a workbench, which is put down and opened; returns with its craft window open.
    void PutDownAWorkbenchAndOpenIt()
    {
        Send($"click {Hotbar}ShowInventoryButton");
        Send("click UI Root/Game/Toolbox/SurvivalInventoryWindow/BackgroundInner/Buttons/CraftButton");
        ScreenShowing(Craft + "CraftRecipesList/Items/0004/Label label \"WORKBENCH\"");
        for (int i = 1; i <= 3; i++)
        {
            Send($"click {Craft}CraftButton");
            WaitUntil(() => Count("-> CRAFTING_SUCCEEDED_EVENT") == i, 20);
        }
        Send($"click {Craft}CraftRecipesList/Items/0004");
        Send($"click {Craft}CraftButton");
        WaitUntil(() => Count("-> CRAFTING_SUCCEEDED_EVENT") == 4, 20);
        Send("key Escape");
        Send("wait 1");
        Send($"click {Hotbar}0002/BackgroundSprite");
        ScreenShowing("UI Root/Game/Toolbox/Hotbar/BlockNameLabel label \"WORKBENCH\"");
        Send("tap " + Ground);
        WaitUntil(() => ServerLog.Contains("<- PUT_BLOCK_ACTION"), 20);
        Send("tap " + Ground);
        WaitUntil(() => ServerLog.Contains("-> BLOCK_ENTITY_OPENED_EVENT"), 20);
        ScreenShowing(Craft + "CraftRecipesList/Items/0006/Label label \"CHEST\"");
    }

    [Fact]
    public void SuicideShowsTheDieWindowAndRespawnBringsTheHeartsBack()
    {
        JoinSurvival();
        Send("click UI Root/Game/HUD/TopButtons/MenuButton");
        ScreenShowing("UI Root/Game/Windows/GameMenu/Content/7.RespawnButton");
        Send("click UI Root/Game/Windows/GameMenu/Content/7.RespawnButton");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"Suicide\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        var dead = ScreenShowing("UI Root/Game/Survival/DieWindow/WindowLabel label \"Die\"");
        Assert.DoesNotContain("LivesStats", dead);
        Assert.Contains("<- SUICIDE_ACTION", ServerLog);

        Send("click UI Root/Game/Survival/DieWindow/PositiveButton");
        var alive = ScreenShowing(Heart(0, "full"), Heart(9, "full"));
        Assert.DoesNotContain("DieWindow", alive);
        Assert.Contains("<- RESPAWN_ACTION", ServerLog);
    }

    [Fact]
    public void AFallFromAPillarOfFourLogsCostsHalfAHeart()
    {
        JoinSurvival();
        WalkOutOfTheSpawn();
        // Looking down, each jump puts a log under the player's feet; then a step off the top.
        Send("drag 640 360 0 -400 0.5");
        Send("wait 1");
        for (int i = 0; i < 4; i++)
        {
            Send("press UI Root/Game/Controls/BottomRightButtons/3.JumpButton 0.3");
            Send("wait 0.35");
            Send("tap 640 360");
            Send("wait 1.2");
        }
        Send($"press {Forward} 0.6");
        WaitUntil(() => ServerLog.Contains("<- FALL_DOWN_ACTION"), 30);
        ScreenShowing(Heart(8, "full"), Heart(9, "half"));
    }

    [Fact]
    public void ADugBlocksItemIsPickedUpIntoTheInventory()
    {
        JoinSurvival();
        WalkOutOfTheSpawn();
        Send($"hold {Ground} 3.5");
        WaitUntil(() => ServerLog.Contains("-> MAP_ENTITY_UPDATED_EVENT"), 20);
        Send($"press {Forward} 1");
        WaitUntil(() => ServerLog.Contains("-> MAP_ENTITY_REMOVED_EVENT"), 20);
        Assert.Contains("<- PICK_ITEM_ACTION", ServerLog);
        Send($"click {Hotbar}0001/BackgroundSprite");
        ScreenShowing("UI Root/Game/Toolbox/Hotbar/BlockNameLabel label \"DIRT_WITH_GRASS\"");
    }

    // At the open workbench, the chest recipe (8 planks): the chest fills the planks' slot; returns with it in hand.
    void CraftAChest()
    {
        Send($"click {Craft}CraftRecipesList/Items/0006");
        Send($"click {Craft}CraftButton");
        WaitUntil(() => Count("-> CRAFTING_SUCCEEDED_EVENT") == 5, 20);
        Send("key Escape");
        Send("wait 1");
        Send($"click {Hotbar}0001/BackgroundSprite");
        ScreenShowing("UI Root/Game/Toolbox/Hotbar/BlockNameLabel label \"CHEST\"");
    }

    [Fact]
    public void ACraftAtAWorkbenchFillsASlot()
    {
        JoinSurvival();
        WalkOutOfTheSpawn();
        PutDownAWorkbenchAndOpenIt();
        CraftAChest();
        Assert.Contains("-> BLOCK_ENTITY_CLOSED_EVENT", ServerLog);
    }

    [Fact]
    public void AChestOpensTakesAnItemAndCloses()
    {
        JoinSurvival();
        WalkOutOfTheSpawn();
        PutDownAWorkbenchAndOpenIt();
        CraftAChest();
        Send("tap " + GroundRight);
        WaitUntil(() => Count("<- PUT_BLOCK_ACTION") == 2, 20);
        Send("tap " + GroundRight);
        ScreenShowing("UI Root/Game/Toolbox/ChestWindow/BackgroundInner/Palette");
        // The last log, in the first inventory slot, goes into the chest.
        Send("press UI Root/Game/Toolbox/ChestWindow/BackgroundInner/InventoryPalette/ScrollView/ItemsGrid/0000/BackgroundSprite 0.2");
        WaitUntil(() => ServerLog.Contains("<- MOVE_INVENTORY_ITEM_ACTION"), 20);
        Send("key Escape");
        WaitUntil(() => Count("-> BLOCK_ENTITY_CLOSED_EVENT") == 2, 20);
        Assert.DoesNotContain("ChestWindow/", Screen());
        Assert.Equal(2, Count("-> INVENTORY_UPDATED_EVENT", "<- MOVE_INVENTORY_ITEM_ACTION"));
    }

    [Fact]
    public void AScrollBoughtFromThePortalsDialogTeleportsThePlayerTenChunksOn()
    {
        JoinSurvival();
        // The portal stands four blocks to the right (east) of the spawn and leads east.
        Send("press UI Root/Game/Controls/Joystick/Buttons/5.RightButton 2");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"InsufficientTeleportScroll\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        ScreenShowing("UI Root/ModalWindowsPanel/BuyQuantitativeStoreItemWindow/WindowLabel label \"TeleportScroll\"");
        Send("click UI Root/ModalWindowsPanel/BuyQuantitativeStoreItemWindow/PositiveButton");
        ScreenShowing("UI Root/Shared/Store/Items/Grid/120/PurchasedAmount label \"1\"");
        Send("click UI Root/Shared/Store/BackButton");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogWindow/MessageLabel label \"PortalUse\"");
        Send("click UI Root/ModalWindowsPanel/DialogWindow/PositiveButton");
        ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelX label \"10\"", "UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"0\"");
    }
}

// Armour through the armour window: the guest holds an iron helmet, chestplate and boots; the HUD's armour row
// follows what is worn.
public class SurvivalArmorTests : SurvivalTest
{
    const string Armor = "UI Root/Game/Toolbox/ArmorWindow/BackgroundInner/";

    public SurvivalArmorTests() : base(Seeded("{\"item_type\": 306, \"size\": 1}", "{\"item_type\": 307, \"size\": 1}", "{\"item_type\": 309, \"size\": 1}"))
    {
    }

    static string Stat(int i, string state)
    {
        return $"UI Root/Game/HUD/ArmorStats/{i} sprite armor-{state}";
    }

    [Fact]
    public void WornArmourFillsTheArmourRowAndTakingItOffEmptiesIt()
    {
        JoinSurvival();
        Send($"click {Hotbar}ShowInventoryButton");
        ScreenShowing("UI Root/Game/Toolbox/SurvivalInventoryWindow/BackgroundInner/Buttons/ArmorButton");
        Send("click UI Root/Game/Toolbox/SurvivalInventoryWindow/BackgroundInner/Buttons/ArmorButton");
        for (int i = 1; i <= 3; i++)
        {
            ScreenShowing(Armor + "Palette/ScrollView/ItemsGrid/0000/BackgroundSprite sprite ");
            Send($"click {Armor}Palette/ScrollView/ItemsGrid/0000/BackgroundSprite");
            WaitUntil(() => Count("<- CHANGE_ARMOR_ACTION") == i, 20);
            Send("wait 1");
        }
        // Iron: helmet 2, chestplate 6, boots 2 points, a full icon for each two.
        ScreenShowing(Stat(4, "full"), Stat(5, "empty"));
        Send($"click {Armor}Icons/Table/0/BackgroundSprite");
        ScreenShowing(Stat(3, "full"), Stat(4, "empty"));
    }
}
