/*
 * Drives the player through the views' labels, a language change and the game-mode window, then
 * checks the saved preferences or the server log. It also tests NetworkReader directly: one
 * length-prefixed message is built in memory and the reader runs with do-nothing proxies for its
 * thread controller and event service. That test counts the events and failures the reader raises
 * once the stream runs out.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Planet.Controller;
using Planet.Model.Network.Protobuf;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using Xunit;

// The game's own parts that nothing started: views' Initialize (labels, language change) and the game-mode window.
public class GameTests : PlayerTest
{
    private const string Menu = "UI Root/MainMenu/MainMenu/";
    /// <summary>
    /// The language drop-down's items, each named by its language code, such as ru.
    /// </summary>
    private const string Languages = Menu + "DropDown/Items/Background/Grey/LightGrey/List/";

    [Fact]
    public void ViewsFillTheirLabelsAndKeepThemWhenTheLanguageChanges()
    {
        LogInAsGuest();
        ScreenShowing(Menu + "VersionLabel label \"Version 2.1.5\"", Menu + "Account/AccountLabel label \"PlayingAsGuest\"");
        Send("click " + Menu + "Buttons/4.HelpButton");
        ScreenShowing("UI Root/MainMenu/OnlineHelp/TopStrip/Label label \"Help\"");
        Send("key Escape");
        ScreenShowing(Menu + "StoreButton/_label label \"Shop\"");
        Send("click " + Menu + "StoreButton");
        ScreenShowing("UI Root/Shared/Store/Header/Label label \"Store\"", "UI Root/Shared/Store/BackButton/_label label \"Back\"");
        Send("key Escape");
        ScreenShowing(Menu + "DropDown/_label label \"en\"");
        Send("click " + Menu + "DropDown");
        ScreenShowing(Languages + "ru/NameLabel label \"ru\"");
        Send("click " + Languages + "ru");
        // No translation sheets ship, so each label shows its key in Russian too.
        ScreenShowing(Menu + "DropDown/Icon sprite ru", Menu + "Buttons/0.PlayButton/_label label \"Play\"",
            Menu + "VersionLabel label \"Version 2.1.5\"");
        Send("click " + Menu + "Buttons/2.OptionsButton");
        ScreenShowing("UI Root/Shared/Options/Title/Label label \"Options\"", "UI Root/Shared/Options/ProfileGroup/Username/Label label \"Username\"");
        // Quits first, so the preferences file is read only after the player has exited with code
        // 0.
        QuitPlayer();
        // The preferences file holds a name and its value separated by a tab.
        Assert.Contains("Language\tru", File.ReadAllText(_prefs));
    }

    [Fact]
    public void PlayShowsTheGameModeWindowWhoseButtonsLeadToCreativeAndSurvival()
    {
        LogInAsGuest();
        Send("click " + Menu + "Buttons/0.PlayButton");
        ScreenShowing("UI Root/MainMenu/GameMode/Title/Label label \"GameMode\"",
            "UI Root/MainMenu/GameMode/Creative/Label label \"CreativeMode\"", "UI Root/MainMenu/GameMode/Survival/Label label \"SurvivalMode\"");
        Send("click UI Root/MainMenu/GameMode/Creative");
        ScreenShowing("UI Root/Shared/MapWindow/BackgroundInner/TeleportButton");
        // Escape closes the map window and leaves the game-mode window showing, so its Survival
        // button can be clicked next.
        Send("key Escape");
        ScreenShowing("UI Root/MainMenu/GameMode/Survival");
        Send("click UI Root/MainMenu/GameMode/Survival");
        // The survival session's number is not fixed, so \d+ accepts any.
        WaitUntil(() => System.Text.RegularExpressions.Regex.IsMatch(ServerLog, @"survival#\d+ <- LOGIN_ACTION"), 30);
    }
}

// The network reader at the end of the stream: one IOFailed, no spinning on a finished stream.
public class NetworkReaderTests
{
    /// <summary>
    /// Implements any interface with no behaviour: each call returns a default, so a method
    /// returning bool gives false, one returning int gives 0, and void or reference returns give
    /// null.
    /// </summary>
    private class Quiet : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            // typeof(void) counts as a value type but cannot be created, so it is excluded and
            // returns null.
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }

    [Fact]
    public void TheEndOfTheStreamRaisesIOFailedOnceAfterTheLastEvent()
    {
        var stream = new MemoryStream();
        // Writes one PING_EVENT message with a four-byte big-endian length before it.
        new LorleTix().SerializeWithLengthPrefix(stream, new pMessage { type = pMessage.Type.PING_EVENT, ping_event = new pPingEvent() },
            typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
        // Rewound so the reader starts at the message rather than at the end.
        stream.Position = 0;
        // The parser reports an empty stream by throwing IOException; the reader below must turn
        // that into exactly one IOFailed.
        Assert.Throws<IOException>(() => new ProtoEventParser().Parse(new MemoryStream()));

        var reader = new NetworkReader(new ProtoEventParser(), DispatchProxy.Create<IThreadController, Quiet>(),
            DispatchProxy.Create<IProcessEventService, Quiet>());
        int events = 0, failures = 0;
        var failed = new ManualResetEventSlim();
        reader.EventReceived += e => events++;
        reader.IOFailed += () => { failures++; failed.Set(); };
        reader.SetStream(stream);
        reader.Start();
        // Up to five seconds for the first IOFailed.
        Assert.True(failed.Wait(5000));
        // Gives a reader that keeps looping on the finished stream time to raise a second event or
        // failure, which the counts below would catch.
        Thread.Sleep(200);
        Assert.Equal(1, events);
        Assert.Equal(1, failures);
    }
}
