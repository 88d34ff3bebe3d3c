using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game-server stand-in and the game through the Unity player stand-in, as start.sh does; the tests
// walk the game with the player's commands. Tests run one at a time: they share the server's ports. Needs the
// server host names pointed at 127.0.0.1 (.ci/hosts).
public abstract class PlayerTest : IDisposable
{
    protected static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    protected readonly Process _server;
    protected readonly string _prefs = Path.GetTempFileName();
    protected Process _player;
    protected BlockingCollection<string> _playerLines;
    protected readonly StringBuilder _serverLog = new StringBuilder();

    // serverSettings: the server's environment settings, "NAME=value".
    protected PlayerTest(params string[] serverSettings)
    {
        _server = StartServer(serverSettings);
        WaitUntil(() => ServerLog.Contains("listening on 127.0.0.1:443"), 20);
        StartPlayer();
    }

    // The player's environment settings, "NAME=value"; e.g. PLANET_DEVELOPMENT_BUILD=1 runs it as a development build.
    protected virtual string[] PlayerSettings => Array.Empty<string>();

    protected void StartPlayer()
    {
        var lines = _playerLines = new BlockingCollection<string>();
        _player = Start("stubs/Player/bin/Debug/net10.0/Player.dll", _prefs, lines.Add, PlayerSettings);
    }

    // A game server whose output goes to the server log.
    protected Process StartServer(params string[] settings)
    {
        return Start("stubs/GameServer/bin/Debug/net10.0/GameServer.dll", null, line => { lock (_serverLog) _serverLog.AppendLine(line); }, settings);
    }

    protected void QuitPlayer()
    {
        Send("quit");
        Assert.True(_player.WaitForExit(20000));
        Assert.Equal(0, _player.ExitCode);
    }

    protected string ServerLog { get { lock (_serverLog) return _serverLog.ToString(); } }

    protected static Process Start(string dll, string prefs, Action<string> output, params string[] environment)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(Root, dll))
        {
            WorkingDirectory = Root, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        if (prefs != null) info.Environment["PLANET_PREFS"] = prefs;
        foreach (var setting in environment.Select(s => s.Split('=', 2))) info.Environment[setting[0]] = setting[1];
        var process = new Process { StartInfo = info };
        // Both streams go to output: the player writes the game's errors and exceptions to stderr.
        DataReceivedEventHandler lines = (s, e) => { if (e.Data != null) output(e.Data); };
        process.OutputDataReceived += lines;
        process.ErrorDataReceived += lines;
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return process;
    }

    protected static void WaitUntil(Func<bool> condition, int seconds)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
            System.Threading.Thread.Sleep(200);
        }
    }

    protected void Send(string command)
    {
        _player.StandardInput.WriteLine(command);
        _player.StandardInput.Flush();
    }

    protected string Screen()
    {
        Send("screen");
        var screen = new StringBuilder();
        string line;
        while (true)
        {
            Assert.True(_playerLines.TryTake(out line, TimeSpan.FromSeconds(60)), "the player printed no screen");
            if (line == "--") return screen.ToString();
            screen.AppendLine(line);
        }
    }

    // Takes screens a second apart until one shows every given line.
    protected string ScreenShowing(params string[] lines)
    {
        return ScreenWhere(screen => ShowsAll(screen, lines), "no screen showed " + string.Join(", ", lines));
    }

    static bool ShowsAll(string screen, string[] lines)
    {
        return Array.TrueForAll(lines, l => screen.Contains(l + Environment.NewLine));
    }

    // Takes screens a second apart until one shows every given line and the loading bar has gone, then waits a tenth
    // of a second: what a player sees before acting in a map. The game shows its HUD (labels, hearts, hotbar) a frame
    // or more before the HUD is ready; only then does it close the loading bar and set up the toolbox's windows (an
    // armour window opened before that never fills its palette). It takes touches 50 ms after the HUD shows
    // (TouchInputController.Enable), which can be after the bar has gone.
    protected string ScreenLoadedShowing(params string[] lines)
    {
        string screen = ScreenWhere(s => !s.Contains("UI Root/Shared/ProgressBar" + Environment.NewLine) && ShowsAll(s, lines),
            "no screen without the loading bar showed " + string.Join(", ", lines));
        Send("wait 0.1");
        return screen;
    }

    // Takes screens a second apart until one satisfies the condition.
    protected string ScreenWhere(Predicate<string> shows, string failure)
    {
        for (int i = 0; i < 60; i++)
        {
            string screen = Screen();
            if (shows(screen)) return screen;
            Send("wait 1");
        }
        throw new Xunit.Sdk.XunitException(failure);
    }

    // A new guest registers and logs in: the main menu shows Play.
    protected void LogInAsGuest()
    {
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        Send("click UI Root/MainMenu/Account/GuestButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
    }

    // Play, Creative in the game-mode window, then the map window's teleport to that chunk ("x:z"); returns once
    // the HUD shows it.
    protected string JoinCreativeMap(int x, int z)
    {
        Send("click UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        ScreenShowing("UI Root/MainMenu/GameMode/Creative");
        Send("click UI Root/MainMenu/GameMode/Creative");
        ScreenShowing("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        Send($"type UI Root/Shared/MapWindow/BackgroundInner/CoordinatesInput {x}:{z}");
        Send("click UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        return ScreenLoadedShowing($"UI Root/Game/HUD/PositionInfo/Position/LabelX label \"{x}\"",
            $"UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"{z}\"", "UI Root/Game/Toolbox/Hotbar sprite ");
    }

    public virtual void Dispose()
    {
        try { QuitPlayer(); } catch (Exception) { }
        foreach (var process in new[] { _player, _server })
            if (!process.HasExited) process.Kill(true);
    }
}
