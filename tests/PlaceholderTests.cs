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
        string screen = ScreenShowing("UI Root/Game/HUD/RentChunk/RentButton", "UI Root/Game/HUD/RentChunk/Camera");
        Assert.Contains("UI Root/Game/HUD/RentChunk/Buttons/ChunkButton", screen);
    }
}
