/*
 * Watches connection liveness with a one-second timer. Each tick sends a ping when the ping
 * interval has passed, and raises ConnectionLost once no network event has arrived within the
 * keep-alive window. Start must come after InitializeNetworkService, because only events from the
 * attached service refresh the received-time stamp. Each ping reports whether the user has been
 * active in the last minute.
 */
using System;
using System.Timers;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools;

namespace Planet.Controller.Network
{
    public class PingController : IPingController
    {
        /// <summary>
        /// Milliseconds, so CheckPing runs about once per second and timeouts are detected with up
        /// to one second of lag.
        /// </summary>
        private const int TimerPeriod = 1000;
        
        private readonly IProcessActionService _processActionService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly Timer _timer = new Timer(){Interval = TimerPeriod};
        /// <summary>
        /// All timestamps are DateTime ticks of 100 ns each, compared against tick-based protocol
        /// settings.
        /// </summary>
        private long _lastEventReceivedTime;
        private long _lastPingSendTime;
        private INetworkService _networkService;
        private bool _isUserActive;
        private long _lastUserActivityTime;

        public PingController(IProcessActionService processActionService, ISetupProtocolSettings setupProtocolSettings)
        {
            _processActionService = processActionService;
            _setupProtocolSettings = setupProtocolSettings;
            _timer.Elapsed += TimerElapsed;
        }

        public event Action ConnectionLost;

        /// <summary>
        /// Detaches from the previous service first, so swapping services leaves only one
        /// EventReceived subscription.
        /// </summary>
        public void InitializeNetworkService(INetworkService networkService)
        {
            if (_networkService != null)
                _networkService.EventReceived -= OnEventReceived;
            _networkService = networkService;
            _networkService.EventReceived += OnEventReceived;
        }

        public void Start()
        {
            // Both stamps are reset so that time spent stopped does not count toward a timeout or
            // an immediate ping.
            _lastPingSendTime = DateTime.Now.Ticks;
            _lastEventReceivedTime = DateTime.Now.Ticks;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        public void UserActivity()
        {
            _isUserActive = true;
            _lastUserActivityTime = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Проверка необходимости прерывания соединения
        /// </summary>
        private void CheckPing()
        {
            if (_isUserActive)
            {
                // 600000000 ticks is 60 seconds, so the activity flag clears one minute after the
                // last UserActivity call.
                if (DateTime.Now.Ticks - _lastUserActivityTime > 600000000L)
                    _isUserActive = false;
            }

            // The allowed silence is the keep-alive timeout plus one ping interval, so a reply to
            // the latest ping still has time to arrive.
            if (DateTime.Now.Ticks - _lastEventReceivedTime > _setupProtocolSettings.KeepAliveTimeoutInTicks + _setupProtocolSettings.PingIntervalInTicks)
            {
                Logger.LogError(Logger.LogComponents.Network, "Keep alive timeout!!!");
                // The timer is stopped before listeners are told, so they get no further ticks and
                // the event is not raised again.
                Stop();
                OnConnectionLost();
            }
            // Only the send time gates pings, so pings go out every interval even while events are
            // arriving.
            if (DateTime.Now.Ticks - _lastPingSendTime > _setupProtocolSettings.PingIntervalInTicks)
            {
                Ping();
            }
        }

        private void OnConnectionLost()
        {
            if (ConnectionLost != null)
                ConnectionLost();
        }

        private void OnEventReceived(ProtoEvent protoEvent)
        {
            // Any incoming event counts as proof of life, not only ping replies.
            _lastEventReceivedTime = DateTime.Now.Ticks;
        }

        private void Ping()
        {
            _lastPingSendTime = DateTime.Now.Ticks;
            _processActionService.PingAction(_isUserActive);
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            CheckPing();
        }
    }
}
