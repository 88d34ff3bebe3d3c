using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

// Starts the game-server stand-in and the game through the Unity player stand-in, as start.sh does, and walks
// the start path with the player's commands. Needs the server host names pointed at 127.0.0.1 (.ci/hosts).
public class StartPathTests : IDisposable
{
    private static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    private readonly Process _server;
    private readonly string _prefs = Path.GetTempFileName();
    private Process _player;
    private BlockingCollection<string> _playerLines;
    private readonly StringBuilder _serverLog = new StringBuilder();

    public StartPathTests()
    {
        _server = Start("stubs/GameServer/bin/Debug/net10.0/GameServer.dll", null, line => { lock (_serverLog) _serverLog.AppendLine(line); });
        WaitUntil(() => ServerLog.Contains("listening on 127.0.0.1:443"), 20);
        StartPlayer();
    }

    private void StartPlayer()
    {
        var lines = _playerLines = new BlockingCollection<string>();
        _player = Start("stubs/Player/bin/Debug/net10.0/Player.dll", _prefs, lines.Add);
    }

    private void QuitPlayer()
    {
        Send("quit");
        Assert.True(_player.WaitForExit(20000));
        Assert.Equal(0, _player.ExitCode);
    }

    private string ServerLog { get { lock (_serverLog) return _serverLog.ToString(); } }

    private static Process Start(string dll, string prefs, Action<string> output)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(Root, dll))
        {
            WorkingDirectory = Root, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        if (prefs != null) info.Environment["PLANET_PREFS"] = prefs;
        var process = new Process { StartInfo = info };
        process.OutputDataReceived += (s, e) => { if (e.Data != null) output(e.Data); };
        process.ErrorDataReceived += (s, e) => { };
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return process;
    }

    private static void WaitUntil(Func<bool> condition, int seconds)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
            System.Threading.Thread.Sleep(200);
        }
    }

    private void Send(string command)
    {
        _player.StandardInput.WriteLine(command);
        _player.StandardInput.Flush();
    }

    private string Screen()
    {
        Send("screen");
        var screen = new StringBuilder();
        string line;
        while (_playerLines.TryTake(out line, TimeSpan.FromSeconds(60)) && line != "--") screen.AppendLine(line);
        return screen.ToString();
    }

    // Takes screens a second apart until one shows every given line.
    private string ScreenShowing(params string[] lines)
    {
        for (int i = 0; i < 60; i++)
        {
            string screen = Screen();
            if (Array.TrueForAll(lines, l => screen.Contains(l + Environment.NewLine))) return screen;
            Send("wait 1");
        }
        throw new Xunit.Sdk.XunitException("no screen showed " + string.Join(", ", lines));
    }

    [Fact]
    public void GuestRegistersLogsInAndJoinsTheCreativeMapFromInjectionRoot()
    {
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        Assert.Contains("<- SETUP_PROTOCOL_ACTION", ServerLog);

        Send("click UI Root/MainMenu/Account/GuestButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton/_label label \"Play\"");
        Assert.Contains("-> REGISTER_SUCCEEDED_EVENT", ServerLog);
        Assert.Contains("-> LOGIN_SUCCEEDED_EVENT", ServerLog);

        Send("click UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        ScreenShowing("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        Send("type UI Root/Shared/MapWindow/BackgroundInner/CoordinatesInput 3:5");
        Send("click UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");

        string hud = ScreenShowing("UI Root/Game/HUD/PositionInfo/Position/LabelX label \"3\"",
            "UI Root/Game/HUD/PositionInfo/Position/LabelZ label \"5\"", "UI Root/Game/Toolbox/Hotbar sprite ");
        Assert.Contains("Map/ChunkletGO x", hud);
        Assert.Contains("-> JOIN_MAP_SUCCEEDED_EVENT", ServerLog);
        Assert.Contains("-> CHUNK_DATA_EVENT", ServerLog);
        WaitUntil(() => ServerLog.Contains("<- PLAYER_ACTIVATED_ACTION"), 30);
    }

    [Fact]
    public void ASavedGuestLogsInAgainWithoutRegistering()
    {
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        Send("click UI Root/MainMenu/Account/GuestButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        QuitPlayer();

        StartPlayer();
        ScreenShowing("UI Root/MainMenu/Account/GuestButton");
        Send("click UI Root/MainMenu/Account/GuestButton");
        ScreenShowing("UI Root/MainMenu/MainMenu/Buttons/0.PlayButton");
        Assert.Contains("Guest1000", File.ReadAllText(_prefs));
        var log = ServerLog;
        Assert.Equal(2, log.Split("-> LOGIN_SUCCEEDED_EVENT").Length - 1);
        Assert.Equal(1, log.Split("<- REGISTER_ACTION").Length - 1);
    }

    public void Dispose()
    {
        try { QuitPlayer(); } catch (Exception) { }
        foreach (var process in new[] { _player, _server })
            if (!process.HasExited) process.Kill(true);
    }
}
