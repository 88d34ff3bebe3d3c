/*
 * Tracks the remaining rental time of one chunk and raises Expiring through one-shot System.Timers
 * timers. It fires once with false as an advance warning and once with true when the time runs
 * out. TimeLeft is recomputed on every read from the moment the object was constructed.
 */
using System;
using System.Timers;

using Planet.Tools.Map;

namespace Planet.Model.Options
{
    public class RentedChunk : IRentedChunk
    {
        private readonly DateTime _eventReceivedDateTime;
        private readonly long _timeLeft;
        private readonly string _title;

        public RentedChunk(Vector2i position, long timeLeft, string title)
        {
            Position = position;
            _eventReceivedDateTime = DateTime.Now;
            _timeLeft = timeLeft;
            _title = title;
            Expiring = default(Action<IRentedChunk, bool>);
            // Times are in milliseconds. A value of zero or less, or of Int32.MaxValue or more
            // (beyond what a System.Timers.Timer interval accepts), starts no timers.
            if(timeLeft <= 0 || timeLeft >= int.MaxValue)
                return;
            var expireTimer = new Timer(timeLeft)
            {
                AutoReset = default(bool)
            };
            // Elapsed fires on a thread-pool thread, so Expiring handlers do not run on Unity's
            // main thread.
            expireTimer.Elapsed += ExpiredTimerOnElapsed;
            expireTimer.Start();
            const int ExpiredChunkAlertDelay = 2 * 60 * 1000;
            const int SecondsAlertDelay = 60 * 60 * 1000;
            // With more than an hour left, the warning fires an hour before the end, so 90 minutes
            // left means it fires after 30. Between 2 minutes and an hour, it fires after 2
            // minutes. With 2 minutes or less, it is raised right away without a timer.
            if (timeLeft > SecondsAlertDelay)
                timeLeft -= SecondsAlertDelay;
            else if (timeLeft > ExpiredChunkAlertDelay)
                timeLeft = ExpiredChunkAlertDelay;
            else
            {
                OnExpiring(default(bool));
                return;
            }
            var expiringTimer = new Timer(timeLeft)
            {
                AutoReset = default(bool)
            };
            expiringTimer.Elapsed += ExpiringTimerOnElapsed;
            expiringTimer.Start();
        }

        public event Action<IRentedChunk, bool> Expiring;

        public Vector2i Position { get; private set; }
        /// <summary>
        /// Subtracts the time elapsed since construction from the original amount: 90,000 ms
        /// constructed 30 s ago reads as 60 s, and the value goes negative after expiry.
        /// </summary>
        public TimeSpan TimeLeft { get { return (_eventReceivedDateTime - DateTime.Now).Add(new TimeSpan(default(int), default(int), (int)(_timeLeft / 1000))); } }
        public string Title { get { return string.IsNullOrEmpty(_title) ? string.Format("{0}:{1}", Position.X, Position.Z) : _title; } }

        private void ExpiredTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            OnExpiring(true);
        }

        private void ExpiringTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            OnExpiring();
        }

        private void OnExpiring(bool expired = false)
        {
            var handler = Expiring;
            if (handler != null)
                handler(this, expired);
        }
    }
}
