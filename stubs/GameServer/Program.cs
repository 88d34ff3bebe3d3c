// Stand-in for the game's server: answers the client's actions over TCP (creative and survival ports) with the events it expects, and keeps its state in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using protocol;
using ProtoBuf;

namespace GameServer
{
    public class Account
    {
        public long Id;
        public string AuthKey;
        public string FacebookId; // null for a guest
        public DateTime NextRegularBonus; // UTC; unset until the first login
        public string Nickname;
        public long Coins;
        public int Skin;
        public List<int> Owned = new List<int>(); // exchange ids bought (Store.cs)
    }

    /// <summary>
    /// Usage: GameServer [host] [creativePort] [survivalPort]; missing arguments come from
    /// GAME_SERVER_HOST, GAME_SERVER_CREATIVE_PORT, GAME_SERVER_SURVIVAL_PORT, else 127.0.0.1, 443, 25566.
    /// GAME_SERVER_STATE names the file that keeps accounts, sessions and worlds across restarts
    /// (unset: nothing is kept); GAME_SERVER_RENT_DAY_SECONDS shortens a rent day (default 86400).
    /// A client's app_version older than GAME_SERVER_LATEST_VERSION is offered an update (by the
    /// creative server), older than GAME_SERVER_REQUIRED_VERSION must update (unset: neither).
    /// </summary>
    public static class Program
    {
        public const int ProtocolVersion = 0x17; // what the client's ConnectionService sends
        public const int TickSeconds = 30; // how often the players on a map get the server's time
        public static readonly LorleTix Serializer = new LorleTix();
        public static readonly object Gate = new object(); // guards all state below and in the worlds
        public static Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
        public static long NextUserId = 1000;
        public static Dictionary<string, World> Worlds = new Dictionary<string, World>();
        public static readonly long DayMillis = long.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_RENT_DAY_SECONDS") ?? "86400") * 1000;
        private static readonly string StatePath = Environment.GetEnvironmentVariable("GAME_SERVER_STATE");
        public static readonly string LatestVersion = Environment.GetEnvironmentVariable("GAME_SERVER_LATEST_VERSION");
        public static readonly string RequiredVersion = Environment.GetEnvironmentVariable("GAME_SERVER_REQUIRED_VERSION");
        private static readonly JsonSerializerOptions StateOptions = new JsonSerializerOptions
        {
            IncludeFields = true, PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate
        };
        private static int _connections;

        // The server's clock for rents and changes: milliseconds since 1970, so it runs on across restarts.
        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // When the server first started (kept), for the world's time.
        public static long Epoch = Now;

        // World time in the client's ticks (20 a second, 24000 a day), starting in the morning.
        public static long Tick => 1000 + (Now - Epoch) / 50;

        public static void Main(string[] args)
        {
            Load();
            var host = Setting(args, 0, "GAME_SERVER_HOST", "127.0.0.1");
            var creative = Listen(host, int.Parse(Setting(args, 1, "GAME_SERVER_CREATIVE_PORT", "443")), World("creative", true));
            var survival = Listen(host, int.Parse(Setting(args, 2, "GAME_SERVER_SURVIVAL_PORT", "25566")), World("survival", false));
            new Thread(SendTicks) { IsBackground = true }.Start();
            ProblemReports.Start(host);
            creative.Join();
            survival.Join();
        }

        /// <summary>The kept world of that name, or a new one.</summary>
        private static World World(string name, bool rentable)
        {
            if (!Worlds.TryGetValue(name, out var world))
                Worlds[name] = world = new World(name, rentable);
            if (name == "survival")
                world.PutPortal(); // a kept world gets it too
            return world;
        }

        /// <summary>What the state file keeps: accounts, the next user id and the worlds.</summary>
        private class State
        {
            public Dictionary<long, Account> Accounts;
            public long NextUserId;
            public long Epoch;
            public Dictionary<string, World> Worlds;
        }

        private static void Load()
        {
            if (string.IsNullOrEmpty(StatePath) || !File.Exists(StatePath))
                return;
            var state = JsonSerializer.Deserialize<State>(File.ReadAllText(StatePath), StateOptions);
            Accounts = state.Accounts;
            NextUserId = state.NextUserId;
            Epoch = state.Epoch;
            Worlds = state.Worlds;
            Console.WriteLine($"state: {Accounts.Count} accounts from {StatePath}");
        }

        /// <summary>Writes the state file (under Gate), through a temporary file so a kill leaves the last whole one.</summary>
        public static void Save()
        {
            if (string.IsNullOrEmpty(StatePath))
                return;
            var state = new State { Accounts = Accounts, NextUserId = NextUserId, Epoch = Epoch, Worlds = Worlds };
            File.WriteAllText(StatePath + ".tmp", JsonSerializer.Serialize(state, StateOptions));
            File.Move(StatePath + ".tmp", StatePath, true);
        }

        /// <summary>Now and then every player on a map gets the server's time of day.</summary>
        private static void SendTicks()
        {
            while (true)
            {
                Thread.Sleep(TickSeconds * 1000);
                lock (Gate)
                    foreach (var world in Worlds.Values)
                        foreach (var connection in world.Present.Values)
                            connection.Send(new pMessage { type = pMessage.Type.UPDATE_TICK_EVENT, update_tick_event = new pUpdateTickEvent { tick = Tick } });
            }
        }

        /// <summary>Whether a client's version (e.g. "2.1.5") is older than a set one; unset: no.</summary>
        public static bool Older(string version, string than)
        {
            return !string.IsNullOrEmpty(than) && Version.TryParse(version, out var v) && v < Version.Parse(than);
        }

        private static string Setting(string[] args, int index, string variable, string fallback)
        {
            return args.Length > index ? args[index] : Environment.GetEnvironmentVariable(variable) ?? fallback;
        }

        private static Thread Listen(string host, int port, World world)
        {
            var listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Console.WriteLine($"{world.Name}: listening on {host}:{port}");
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var connection = new Connection(listener.AcceptTcpClient(), world, $"{world.Name}#{Interlocked.Increment(ref _connections)}");
                    new Thread(connection.Run) { IsBackground = true }.Start();
                }
            });
            thread.Start();
            return thread;
        }
    }

    /// <summary>
    /// One client socket: reads length-prefixed pMessages, handles each under the global lock and
    /// writes the answers back in the same framing.
    /// </summary>
    public partial class Connection
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly World _world;
        private readonly string _tag;
        private readonly object _writing = new object(); // other players' connections send here too
        private Account _account;
        private Session _session;

        public Connection(TcpClient client, World world, string tag)
        {
            _client = client;
            _stream = client.GetStream();
            _world = world;
            _tag = tag;
        }

        public void Run()
        {
            Console.WriteLine($"{_tag} connected from {_client.Client.RemoteEndPoint}");
            try
            {
                while (true)
                {
                    var action = (pMessage)Program.Serializer.DeserializeWithLengthPrefix(_stream, null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
                    if (action == null)
                        break;
                    Console.WriteLine($"{_tag} <- {action.type}");
                    if (action.type == pMessage.Type.DISCONNECT_ACTION)
                        break;
                    List<pMessage> events;
                    lock (Program.Gate)
                    {
                        events = Handle(action);
                        if (action.type != pMessage.Type.PING_ACTION)
                            Program.Save();
                    }
                    foreach (var ev in events)
                        Send(ev);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"{_tag} dropped: {e.GetType().Name}: {e.Message}");
            }
            // The session stays, so the client can restore it after reconnecting; the others see the player go.
            lock (Program.Gate)
                Deactivate();
            _client.Close();
            Console.WriteLine($"{_tag} disconnected");
        }

        /// <summary>Sends one event; a failed write to another player's connection is left to its own reader.</summary>
        public void Send(pMessage ev)
        {
            var buffer = new MemoryStream();
            Program.Serializer.SerializeWithLengthPrefix(buffer, ev, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
            lock (_writing)
                try
                {
                    _stream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    Console.WriteLine($"{_tag} -> {ev.type} failed: {e.Message}");
                    return;
                }
            Console.WriteLine($"{_tag} -> {ev.type}");
        }

        private List<pMessage> Handle(pMessage action)
        {
            var events = new List<pMessage>();
            if (_world.Name == "survival" && _session != null && _session.OnMap && Survive(action, events))
                return events;
            switch (action.type)
            {
                case pMessage.Type.SETUP_PROTOCOL_ACTION:
                    var setup = action.setup_protocol_action;
                    var market = "market://details?id=" + setup.bundle_id;
                    if (setup.protocol_version != Program.ProtocolVersion || Program.Older(setup.app_version, Program.RequiredVersion))
                        events.Add(new pMessage { type = pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT, setup_protocol_failed_event = new pSetupProtocolFailedEvent { error_code = ActionError.UPDATE_REQUIRED, market_url = market } });
                    else
                    {
                        var settings = Settings();
                        // Offered where the game connects first: after the dialog the client goes on as a new
                        // connection, so an offer at the survival server would turn it back to the main menu.
                        settings.is_update_needed = _world.Name == "creative" && Program.Older(setup.app_version, Program.LatestVersion);
                        settings.market_url = market;
                        events.Add(new pMessage { type = pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT, setup_protocol_succeeded_event = new pSetupProtocolSucceededEvent { protocol_settings = settings } });
                    }
                    break;

                case pMessage.Type.REGISTER_ACTION:
                    events.Add(Register(action.register_action));
                    break;

                case pMessage.Type.LOGIN_ACTION:
                    var login = action.login_action;
                    var id = login.guest_login_credentials?.id ?? login.facebook_login_credentials?.id ?? -1;
                    var key = login.guest_login_credentials?.auth_key ?? login.facebook_login_credentials?.auth_key;
                    if (!Program.Accounts.TryGetValue(id, out var account) || account.AuthKey != key || !CredentialsFit(login, account))
                    {
                        events.Add(new pMessage { type = pMessage.Type.LOGIN_FAILED_EVENT, login_failed_event = new pLoginFailedEvent { error_code = ActionError.BAD_CREDENTIALS } });
                        break;
                    }
                    _account = account;
                    _session = _world.Sessions[account.Id] = new Session { Secret = Random.Shared.NextInt64(1, long.MaxValue) };
                    var bonuses = GrantBonuses();
                    events.Add(new pMessage { type = pMessage.Type.LOGIN_SUCCEEDED_EVENT, login_succeeded_event = new pLoginSucceededEvent { user_account_info = AccountInfo(), session_secret = _session.Secret } });
                    events.AddRange(bonuses);
                    break;

                case pMessage.Type.RESTORE_USER_SESSION_ACTION:
                    var restore = action.restore_user_session_action;
                    if (!_world.Sessions.TryGetValue(restore.user_id, out var session) || session.Secret != restore.session_secret)
                    {
                        events.Add(new pMessage { type = pMessage.Type.RESTORE_USER_SESSION_FAILED_EVENT, restore_user_session_failed_event = new pRestoreUserSessionFailedEvent { error_code = ActionError.BAD_CREDENTIALS } });
                        break;
                    }
                    _account = Program.Accounts[restore.user_id];
                    _session = session;
                    events.Add(new pMessage { type = pMessage.Type.RESTORE_USER_SESSION_SUCCEEDED_EVENT, restore_user_session_succeeded_event = new pRestoreUserSessionSucceededEvent { user_account_info = AccountInfo(), is_on_map = session.OnMap, session_secret = session.Secret } });
                    if (session.OnMap)
                    {
                        // The client waits for this after a restore on the map, then resyncs its chunks.
                        var rejoined = new pMapRejoinedEvent { player_info = PlayerInfo(), tick = Program.Tick };
                        rejoined.subscribed_chunks.AddRange(session.Subscribed.Select(c => new pChunkPosition { x = c.X, z = c.Z }));
                        events.Add(new pMessage { type = pMessage.Type.MAP_REJOINED_EVENT, map_rejoined_event = rejoined });
                        // It waits for its chunks again (AllRequestedChunksLoaded), and is back among the others.
                        foreach (var c in session.Subscribed)
                        {
                            events.Add(new pMessage { type = pMessage.Type.CHUNK_DATA_EVENT, chunk_data_event = _world.ChunkData(c.X, c.Z) });
                            events.AddRange(ItemsIn(c.X, c.Z));
                        }
                        events.AddRange(Activate());
                    }
                    break;

                case pMessage.Type.JOIN_MAP_ACTION:
                    if (_session == null)
                    {
                        events.Add(new pMessage { type = pMessage.Type.JOIN_MAP_FAILED_EVENT, join_map_failed_event = new pJoinMapFailedEvent { error_code = ActionError.USER_NOT_LOGGED_IN } });
                        break;
                    }
                    var join = action.join_map_action;
                    var player = Player();
                    if (join.chunk_position != null || !join.should_restore_last_position || player.Position == null)
                    {
                        // On the ground in the middle of the asked chunk, or of the spawn chunk 0,0.
                        var chunk = join.chunk_position ?? new pChunkPosition();
                        player.Position = new pMapPosition { chunk_position = new pChunkPosition { x = chunk.x, z = chunk.z }, x = 8.5f, y = _world.SurfaceY(chunk.x, chunk.z, 8, 8), z = 8.5f };
                    }
                    Deactivate();
                    _session.OnMap = true;
                    _session.Subscribed.Clear();
                    events.Add(new pMessage { type = pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT, join_map_succeeded_event = new pJoinMapSucceededEvent { tick = Program.Tick, player_info = PlayerInfo() } });
                    break;

                case pMessage.Type.SUBSCRIBE_CHUNKS_ACTION:
                    if (_session == null || !_session.OnMap)
                    {
                        events.Add(new pMessage { type = pMessage.Type.SUBSCRIBE_CHUNKS_FAILED_EVENT, subscribe_chunks_failed_event = new pSubscribeChunksFailedEvent { error_code = ActionError.MAP_NOT_JOINED } });
                        break;
                    }
                    foreach (var c in action.subscribe_chunks_action.chunk_positions)
                    {
                        _session.Subscribed.Add((c.x, c.z));
                        events.Add(new pMessage { type = pMessage.Type.CHUNK_DATA_EVENT, chunk_data_event = _world.ChunkData(c.x, c.z) });
                        events.AddRange(ItemsIn(c.x, c.z));
                    }
                    break;

                case pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION:
                    foreach (var c in action.unsubscribe_chunks_action.chunk_positions)
                        _session?.Subscribed.Remove((c.x, c.z));
                    break;

                case pMessage.Type.LEAVE_MAP_ACTION:
                    if (_session == null || !_session.OnMap)
                        break;
                    Deactivate();
                    _session.OnMap = false;
                    _session.Subscribed.Clear();
                    events.Add(new pMessage { type = pMessage.Type.MAP_LEFT_EVENT, map_left_event = new pMapLeftEvent() });
                    break;

                case pMessage.Type.PLAYER_MOVE_ACTION:
                    if (_session != null && _session.OnMap)
                    {
                        Player().Position = action.player_move_action.player_position;
                        ToOthers(new pMessage { type = pMessage.Type.PLAYER_MOVE_EVENT, player_move_event = new pPlayerMoveEvent { player_id = _account.Id, player_position = Player().Position } });
                    }
                    break;

                case pMessage.Type.UPDATE_HOTBAR_ACTION:
                    if (_session != null)
                    {
                        Player().Hotbar.Clear();
                        Player().Hotbar.AddRange(action.update_hotbar_action.hotbar);
                    }
                    break;

                case pMessage.Type.PUT_BLOCK_ACTION:
                    // The client has already put the block on its side; it is kept for later chunk data.
                    PutBlock(action.put_block_action, events);
                    break;

                case pMessage.Type.USE_BLOCK_ACTION:
                    UseBlock(action.use_block_action, events);
                    break;

                case pMessage.Type.HAND_ACTION:
                    Hand(action.hand_action);
                    break;

                case pMessage.Type.PLAYER_ACTIVATED_ACTION:
                    if (_session != null && _session.OnMap)
                        events.AddRange(Activate());
                    break;

                case pMessage.Type.CHAT_ACTION:
                    Chat(action.chat_action, events);
                    break;

                case pMessage.Type.TELEPORT_ACTION:
                    Teleport(action.teleport_action, events);
                    break;

                case pMessage.Type.RENT_CHUNKS_ACTION:
                    RentChunks(action.rent_chunks_action, events);
                    break;

                case pMessage.Type.SET_CHUNK_TITLE_ACTION:
                    SetChunkTitle(action.set_chunk_title_action, events);
                    break;

                case pMessage.Type.CLEANUP_RENTED_CHUNKS_ACTION:
                    CleanupRentedChunks(action.cleanup_rented_chunks_action, events);
                    break;

                case pMessage.Type.EXCHANGE_ACTION:
                    events.AddRange(Exchange(action.exchange_action));
                    break;

                case pMessage.Type.CHANGE_NICKNAME_ACTION:
                    events.Add(ChangeNickname(action.change_nickname_action));
                    break;

                case pMessage.Type.CHANGE_SKIN_ACTION:
                    events.Add(ChangeSkin(action.change_skin_action));
                    break;

                case pMessage.Type.PING_ACTION:
                    events.Add(new pMessage { type = pMessage.Type.PING_EVENT, ping_event = new pPingEvent() });
                    break;

                case pMessage.Type.LOGOUT_ACTION:
                    Deactivate();
                    if (_account != null)
                        _world.Sessions.Remove(_account.Id);
                    _account = null;
                    _session = null;
                    events.Add(new pMessage { type = pMessage.Type.LOGOUT_SUCCEEDED_EVENT, logout_succeeded_event = new pLogoutSucceededEvent() });
                    break;
            }
            return events;
        }

        /// <summary>
        /// The limits the client's SetupProtocolSettings reads; zero distances make it use its own
        /// defaults. 169 chunks is the 13 x 13 square the client subscribes at its largest radius, 6.
        /// </summary>
        private static pProtocolSettings Settings()
        {
            var settings = new pProtocolSettings
            {
                ping_interval_in_sec = 5,
                keep_alive_timeout_in_sec = 15,
                idle_timeout_in_sec = 900,
                max_chat_message_length = 100,
                min_nickname_length = 3,
                max_nickname_length = 16,
                min_time_between_move_actions_in_millis = 100,
                daily_chunk_rent_price = 10,
                max_subscribed_chunks = 169,
                facebook_app_id = "",
                connect_to_facebook_bonus = FacebookRegistrationBonus,
                purchase_retry_interval = 60000,
                chunk_height = World.Height
            };
            // Every block id may be placed, except bedrock (7), the floor of the world.
            settings.valid_block_types.AddRange(Enumerable.Range(1, 254).Where(id => id != 7));
            settings.exchanges.AddRange(Catalogue.Exchanges);
            settings.products.AddRange(Catalogue.Products);
            return settings;
        }

        private static bool Taken(string nickname)
        {
            return Program.Accounts.Values.Any(a => string.Equals(a.Nickname, nickname, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Guest registration: an empty nickname gets a generated one, a taken one fails with
        /// suggestions. Facebook registration is in Accounts.cs.
        /// </summary>
        private static pMessage Register(pRegisterAction register)
        {
            if (register.type == pCredentialsType.FACEBOOK)
                return FacebookRegister(register.facebook_register_credentials);
            var guest = register.guest_register_credentials;
            if (register.type != pCredentialsType.GUEST || guest == null)
                return new pMessage { type = pMessage.Type.REGISTER_FAILED_EVENT, register_failed_event = new pRegisterFailedEvent { error_code = ActionError.ACTION_UNSUPPORTED } };

            var nickname = guest.nickname?.Trim();
            if (string.IsNullOrEmpty(nickname))
                for (nickname = "Guest" + Program.NextUserId; Taken(nickname); )
                    nickname = "Guest" + Random.Shared.Next(100000, 1000000);
            else if (Taken(nickname))
            {
                var failed = new pRegisterFailedEvent { error_code = ActionError.NICKNAME_ALREADY_IN_USE };
                for (var i = 1; failed.suggested_nicknames.Count < 3; i++)
                    if (!Taken(nickname + i))
                        failed.suggested_nicknames.Add(nickname + i);
                return new pMessage { type = pMessage.Type.REGISTER_FAILED_EVENT, register_failed_event = failed };
            }

            var account = new Account { Id = Program.NextUserId++, AuthKey = Guid.NewGuid().ToString("N"), Nickname = nickname, Coins = 100 };
            Program.Accounts[account.Id] = account;
            var credentials = new pGuestLoginCredentials { id = account.Id, auth_key = account.AuthKey, device_id = guest.device_id };
            return new pMessage { type = pMessage.Type.REGISTER_SUCCEEDED_EVENT, register_succeeded_event = new pRegisterSucceededEvent { type = pCredentialsType.GUEST, guest_login_credentials = credentials } };
        }

        private Player Player()
        {
            if (!_world.Players.TryGetValue(_account.Id, out var player))
                _world.Players[_account.Id] = player = new Player();
            return player;
        }

        private pUserAccountInfo AccountInfo()
        {
            var last = Player().Position?.chunk_position;
            var info = new pUserAccountInfo
            {
                user_id = _account.Id,
                coins = _account.Coins,
                skin = _account.Skin,
                nickname = _account.Nickname,
                regular_bonus_time_left = RegularBonusTimeLeft(),
                last_position = new pChunkPosition { x = last?.x ?? 0, z = last?.z ?? 0 }
            };
            info.exchanged_items.AddRange(ExchangedItems());
            info.rented_chunks.AddRange(RentedChunks());
            return info;
        }

        /// <summary>Full health, hand on slot 0, an empty inventory (creative builds its own palette); survival's own.</summary>
        private pPlayerInfo PlayerInfo()
        {
            var player = Player();
            var info = new pPlayerInfo { position = player.Position, health = 20, hand_slot = 0, inventory = new pInventory() };
            if (_world.Name == "survival")
                SurvivalInfo(player, info);
            info.hotbar.AddRange(player.Hotbar);
            return info;
        }
    }
}
