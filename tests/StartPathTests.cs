/*
 * Drives the running player through UI commands and checks the server log, in which "<-" lines are
 * client actions and "->" lines are server events. One test goes from the main menu through guest
 * register and login into the creative map. The other restarts the player so that a saved guest
 * logs in without registering again.
 */
using System.IO;
using Xunit;

// The start path: from InjectionRoot through guest register and login to the creative map.
public class StartPathTests : PlayerTest
{
    [Fact]
    public void GuestRegistersLogsInAndJoinsTheCreativeMapFromInjectionRoot()
    {
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        Assert.Contains("<- SETUP_PROTOCOL_ACTION", ServerLog);

        Send("click UI Root/MainMenu/Account/GuestButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton/_label label \"Play\"");
        Assert.Contains("-> REGISTER_SUCCEEDED_EVENT", ServerLog);
        Assert.Contains("-> LOGIN_SUCCEEDED_EVENT", ServerLog);

        string hud = JoinCreativeMap(3, 5);
        Assert.Contains("Map/ChunkletGO x", hud);
        Assert.Contains("-> JOIN_MAP_SUCCEEDED_EVENT", ServerLog);
        Assert.Contains("-> CHUNK_DATA_EVENT", ServerLog);
        // PLAYER_ACTIVATED_ACTION can arrive after the HUD shows, so it is polled rather than
        // asserted at once.
        WaitUntil(() => ServerLog.Contains("<- PLAYER_ACTIVATED_ACTION"), 30);
    }

    [Fact]
    public void ASavedGuestLogsInAgainWithoutRegistering()
    {
        LogInAsGuest();
        QuitPlayer();

        StartPlayer();
        LogInAsGuest();
        // The guest's name is written to the prefs file, which carries the login into the second
        // run.
        Assert.Contains("Guest1000", File.ReadAllText(_prefs));
        var log = ServerLog;
        // Splitting on a marker gives one more piece than its count, so two logins across both
        // runs but only one register show the account was reused.
        Assert.Equal(2, log.Split("-> LOGIN_SUCCEEDED_EVENT").Length - 1);
        Assert.Equal(1, log.Split("<- REGISTER_ACTION").Length - 1);
    }
}
