/*
 * Opens the Options screen, the chunk rent window and a creative map with torches through the
 * player, and checks what each shows. Each test logs in as a guest, drives the interface with Send
 * and reads the screen dumps the player prints. The torch test keeps every screen it takes, so no
 * IndexOutOfRangeException may show in any of them.
 */
using System.Text.RegularExpressions;
using Xunit;

// Screens that used to throw on the stand-ins' blank placeholders (blank renderers without a material, components the
// code fetches from a blank object).
public class PlaceholderTests : PlayerTest
{
    [Fact]
    public void OptionsOpensWithOneGroupAndItsValues()
    {
        LogInAsGuest();
        Send("click UI Root/MainMenu/MainMenu/Buttons/2.OptionsButton");
        string screen = ScreenShowing("UI Root/Shared/Options/ProfileGroup/Username/Value label \"Guest1000\"",
            "UI Root/Shared/Options/ProfileGroup/EnableNotifications/Value label \"Yes\"");
        // Multiline anchors each match to one whole line, and \w+ allows no slash, so child paths
        // such as ProfileGroup/Username do not count; only the group lines themselves do, and
        // exactly one must show.
        Assert.Single(Regex.Matches(screen, @"^UI Root/Shared/Options/\w+Group$", RegexOptions.Multiline));
    }

    [Fact]
    public void RentWindowOpensWithItsChunkGrid()
    {
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        Send("click UI Root/Game/HUD/TopButtons/MenuButton");
        ScreenShowing("UI Root/Game/Windows/GameMenu/Content/3.BuyChunkButton");
        Send("click UI Root/Game/Windows/GameMenu/Content/3.BuyChunkButton");
        // The rent window's own Camera must show along with its Rent button.
        string screen = ScreenShowing("UI Root/Game/HUD/RentChunk/RentButton", "UI Root/Game/HUD/RentChunk/Camera");
        Assert.Contains("UI Root/Game/HUD/RentChunk/Buttons/ChunkButton", screen);
    }

    [Fact]
    public void TorchesAroundThePlayerGiveOffParticles()
    {
        const string inventory = "UI Root/Game/Toolbox/InventoryWindow/BackgroundInner";
        LogInAsGuest();
        JoinCreativeMap(3, 5);
        // The creative palette's slot 94 is the torch; the first put asks whether to keep the changes.
        Send("click UI Root/Game/Toolbox/Hotbar/InnerBackground/ShowInventoryButton");
        ScreenShowing($"{inventory}/Palette/ScrollView/ItemsGrid/0094/BackgroundSprite sprite ");
        Send($"click {inventory}/Palette/ScrollView/ItemsGrid/0094/BackgroundSprite");
        Send($"click {inventory}/TopStrip/CloseButton");
        Send("wait 1");
        Send("tap 640 100");
        ScreenShowing("UI Root/ModalWindowsPanel/DialogCheckboxWindow/NegativeButton");
        Send("click UI Root/ModalWindowsPanel/DialogCheckboxWindow/NegativeButton");
        Send("wait 1");
        // Four more taps along the same row put four more torches, after the first.
        foreach (int x in new[] { 200, 420, 860, 1080 }) Send($"tap {x} 100");
        // Five puts split the log into six pieces, so more than five pieces means at least five
        // puts arrived.
        WaitUntil(() => ServerLog.Split("<- PUT_BLOCK_ACTION").Length > 5, 20);
        var output = new System.Text.StringBuilder();
        // Each screen taken is appended to output before the check, so the assertion after it
        // covers every screen, not only the one that showed the particle.
        ScreenWhere(screen => output.Append(screen).ToString().Contains("ParticlePoolContainer/Torch/TorchParticle"), "no torch particle showed");
        Assert.DoesNotContain("IndexOutOfRangeException", output.ToString());
    }
}
