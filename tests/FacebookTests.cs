/*
 * Signs in with a new Facebook account and posts a map screenshot through the player, then checks
 * the results in the server log, the saved preferences and a photo directory. Photos is made once
 * in the temp folder and given to the player through PLANET_FACEBOOK_PHOTOS. Dispose empties it
 * after each test, so the post test's wait for exactly one file starts from an empty directory.
 */
using System.IO;
using Xunit;

// The Facebook stand-in's sign-in and photo post, through the player and the server stand-in.
public class FacebookTests : PlayerTest
{
    /// <summary>
    /// Static, so every test of the class shares one directory; it is only emptied, never removed.
    /// </summary>
    private static readonly string Photos = Directory.CreateTempSubdirectory("facebook-photos").FullName;

    /// <summary>
    /// The base constructor reads this when it starts the player; that works because Photos is
    /// static and is already set before any instance constructor runs.
    /// </summary>
    protected override string[] PlayerSettings => new[] { "PLANET_FACEBOOK_PHOTOS=" + Photos };

    // The Facebook button: a new Facebook account, its registration bonus shown and counted in the coins.
    private void LogInWithFacebook()
    {
        ScreenShowing("UI Root/MainMenu/Account/FacebookButton");
        Send("click UI Root/MainMenu/Account/FacebookButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Account/AccountLabel label \"Greetings\"",
            "UI Root/ModalWindowsPanel/MessageWindow/WindowLabel label \"FacebookRegistrationBonus\"");
        Send("click UI Root/ModalWindowsPanel/MessageWindow/NegativeButton");
    }

    [Fact]
    public void TheFacebookButtonSignsInAFacebookAccountWithItsBonus()
    {
        LogInWithFacebook();
        // Read once, so all four checks look at the same snapshot of the log.
        var log = ServerLog;
        Assert.Contains("-> REGISTER_SUCCEEDED_EVENT", log);
        Assert.Contains("bonus FACEBOOK_REGISTRATION of 100", log);
        Assert.Contains("-> BONUS_GRANTED_EVENT", log);
        // _prefs is the file the player keeps its preferences in (PLANET_PREFS), so the account's
        // id there shows the sign-in was saved.
        Assert.Contains("FacebookStandIn.UserId", File.ReadAllText(_prefs));

        Send("click UI Root/MainMenu/MainMenu/StoreButton");
        ScreenShowing("UI Root/Shared/Store/Header/Coins/Background/CountLabel label \"200\"");
    }

    [Fact]
    public void AScreenshotSharedOnTheMapIsPosted()
    {
        LogInWithFacebook();
        JoinCreativeMap(3, 5);

        Send("click UI Root/Game/HUD/MediaShare/ActionButton");
        ScreenShowing("UI Root/ModalWindowsPanel/ScreenshotWindow/PositiveButton/_label label \"Post\"");
        Send("click UI Root/ModalWindowsPanel/ScreenshotWindow/PositiveButton");
        WaitUntil(() => Directory.GetFiles(Photos, "*.png").Length == 1, 20);
        var png = File.ReadAllBytes(Directory.GetFiles(Photos, "*.png")[0]);
        // The first four bytes of the PNG signature, so a file that only has the right name fails.
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
    }

    public override void Dispose()
    {
        // The base quits the player first, so no photo is still being written while the files are
        // deleted.
        base.Dispose();
        foreach (var file in Directory.GetFiles(Photos))
            File.Delete(file);
    }
}
