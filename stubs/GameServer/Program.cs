// Stand-in for the game's server: answers the client's actions over TCP (creative and survival ports) with the events it expects.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using protocol;
using ProtoBuf;

namespace GameServer
{
    public class Account
    {
        public long Id;
        public string AuthKey;
        public string Nickname;
        public long Coins;
    }

    /// <summary>
    /// Usage: GameServer [host] [creativePort] [survivalPort]; missing arguments come from
    /// GAME_SERVER_HOST, GAME_SERVER_CREATIVE_PORT, GAME_SERVER_SURVIVAL_PORT, else 127.0.0.1, 443, 25566.
    /// </summary>
    public static class Program
    {
        public const int ProtocolVersion = 0x17; // what the client's ConnectionService sends
        public static readonly LorleTix Serializer = new LorleTix();
        public static readonly object Gate = new object(); // guards all state below and in the worlds
        public static readonly Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
        public static long NextUserId = 1000;
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static int _connections;

        // World time in the client's ticks (20 a second, 24000 a day), starting in the morning.
        public static long Tick => 1000 + Clock.ElapsedMilliseconds / 50;

        public static void Main(string[] args)
        {
            var host = Setting(args, 0, "GAME_SERVER_HOST", "127.0.0.1");
            var creative = Listen(host, int.Parse(Setting(args, 1, "GAME_SERVER_CREATIVE_PORT", "443")), new World("creative"));
            var survival = Listen(host, int.Parse(Setting(args, 2, "GAME_SERVER_SURVIVAL_PORT", "25566")), new World("survival"));
            creative.Join();
            survival.Join();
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
                        events = Handle(action);
                    foreach (var ev in events)
                        Send(ev);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"{_tag} dropped: {e.GetType().Name}: {e.Message}");
            }
            // The session stays, so the client can restore it after reconnecting.
            _client.Close();
            Console.WriteLine($"{_tag} disconnected");
        }

        private void Send(pMessage ev)
        {
            var buffer = new MemoryStream();
            Program.Serializer.SerializeWithLengthPrefix(buffer, ev, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
            _stream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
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
                    if (setup.protocol_version != Program.ProtocolVersion)
                        events.Add(new pMessage { type = pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT, setup_protocol_failed_event = new pSetupProtocolFailedEvent { error_code = ActionError.UPDATE_REQUIRED, market_url = "market://details?id=" + setup.bundle_id } });
                    else
                        events.Add(new pMessage { type = pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT, setup_protocol_succeeded_event = new pSetupProtocolSucceededEvent { protocol_settings = Settings() } });
                    break;

                case pMessage.Type.REGISTER_ACTION:
                    events.Add(Register(action.register_action));
                    break;

                case pMessage.Type.LOGIN_ACTION:
                    var login = action.login_action;
                    var id = login.guest_login_credentials?.id ?? login.facebook_login_credentials?.id ?? -1;
                    var key = login.guest_login_credentials?.auth_key ?? login.facebook_login_credentials?.auth_key;
                    if (!Program.Accounts.TryGetValue(id, out var account) || account.AuthKey != key)
                    {
                        events.Add(new pMessage { type = pMessage.Type.LOGIN_FAILED_EVENT, login_failed_event = new pLoginFailedEvent { error_code = ActionError.BAD_CREDENTIALS } });
                        break;
                    }
                    _account = account;
                    _session = _world.Sessions[account.Id] = new Session { Secret = Random.Shared.NextInt64(1, long.MaxValue) };
                    events.Add(new pMessage { type = pMessage.Type.LOGIN_SUCCEEDED_EVENT, login_succeeded_event = new pLoginSucceededEvent { user_account_info = AccountInfo(), session_secret = _session.Secret } });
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
                    }
                    break;

                case pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION:
                    foreach (var c in action.unsubscribe_chunks_action.chunk_positions)
                        _session?.Subscribed.Remove((c.x, c.z));
                    break;

                case pMessage.Type.LEAVE_MAP_ACTION:
                    if (_session == null || !_session.OnMap)
                        break;
                    _session.OnMap = false;
                    _session.Subscribed.Clear();
                    events.Add(new pMessage { type = pMessage.Type.MAP_LEFT_EVENT, map_left_event = new pMapLeftEvent() });
                    break;

                case pMessage.Type.PLAYER_MOVE_ACTION:
                    if (_session != null && _session.OnMap)
                        Player().Position = action.player_move_action.player_position;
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
                    var put = action.put_block_action;
                    if (_session != null && _session.OnMap)
                        _world.PutBlock(put.chunk_position.x, put.chunk_position.z, put.block_index, (byte)put.block_tdl, (byte)(put.block_tdl >> 16));
                    break;

                case pMessage.Type.PING_ACTION:
                    events.Add(new pMessage { type = pMessage.Type.PING_EVENT, ping_event = new pPingEvent() });
                    break;

                case pMessage.Type.LOGOUT_ACTION:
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
                purchase_retry_interval = 60000,
                chunk_height = World.Height
            };
            // Every block id may be placed, except bedrock (7), the floor of the world.
            settings.valid_block_types.AddRange(Enumerable.Range(1, 254).Where(id => id != 7));
            return settings;
        }

        private static bool Taken(string nickname)
        {
            return Program.Accounts.Values.Any(a => string.Equals(a.Nickname, nickname, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Guest registration: an empty nickname gets a generated one, a taken one fails with
        /// suggestions. Facebook registration is not served.
        /// </summary>
        private static pMessage Register(pRegisterAction register)
        {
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
            return new pUserAccountInfo
            {
                user_id = _account.Id,
                coins = _account.Coins,
                nickname = _account.Nickname,
                last_position = new pChunkPosition { x = last?.x ?? 0, z = last?.z ?? 0 }
            };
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
