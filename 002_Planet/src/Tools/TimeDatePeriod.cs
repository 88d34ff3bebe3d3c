/*
 * Describes a span between two TimeDate values and answers whether a moment falls inside it and
 * how far through the span it lies. With ignoreDate set, all values are reduced to time of day, so
 * a stop earlier than start means the span crosses into the next day. Otherwise raw ticks are
 * compared and start must not exceed stop. Equality and hashing use only the two bounds.
 */
using System;

namespace Planet.Tools
{
    /// <summary>
    /// Stores interval [start, stop].
    /// Passing 'false' into ignoreDate let's see a difference between the same time in different days.
    /// </summary>
    public struct TimeDatePeriod
    {
        private readonly bool _ignoreDate;
        private readonly TimeDate _start;
        private readonly TimeDate _stop;

        public TimeDatePeriod(TimeDate start, TimeDate stop, bool ignoreDate = true)
        {
            // A start after stop is rejected only for dated periods; time-of-day periods read it
            // as wrapping past the day boundary.
            if (!ignoreDate && start.Ticks > stop.Ticks)
            {
                throw new ArgumentException("Start is greater than stop");
            }
            _start = start;
            _stop = stop;
            _ignoreDate = ignoreDate;
        }

        public TimeDate Start
        {
            get { return _start; }
        }

        public TimeDate Stop
        {
            get { return _stop; }
        }

        public bool Contains(TimeDate timeDate)
        {
            if (_ignoreDate)
            {
                var simplifiedTime = timeDate.ToTime();
                var simplifiedStart = Start.ToTime();
                var simplifiedStop = Stop.ToTime();

                // At 1000 ticks per hour, a span with start 16000 and stop 4000 contains 2000 and
                // 17000 but not 10000.
                if (simplifiedStart > simplifiedStop) //the case when interval ends next day: [22:00, 4:00]
                {
                    return (simplifiedTime <= simplifiedStop) ||
                           ((simplifiedTime >= simplifiedStart) &&
                            (simplifiedTime.Ticks <= TimeDate.TicksPerDay));
                }
                return (simplifiedTime >= simplifiedStart) && (simplifiedTime <= simplifiedStop);
            }
            return (timeDate >= Start) && (timeDate <= Stop);
        }

        /// <summary>
        /// Returns 0 before start, 1 at or after stop, and the linear fraction between them
        /// otherwise.
        /// </summary>
        public float InverseLerp(TimeDate dateTime)
        {
            uint startTicks, stopTicks, dateTimeTicks;
            if (_ignoreDate)
            {
                startTicks = Start.ToTime().Ticks;
                stopTicks = Stop.ToTime().Ticks;
                dateTimeTicks = dateTime.ToTime().Ticks;

                // Unrolls a wrapping span onto one timeline. Start 16000 and stop 4000 become
                // 16000 to 28000, and a time of 2000 becomes 26000, which gives 10000/12000, about
                // 0.83. A time in the gap, such as 10000, moves to 34000 and yields 1.
                if (stopTicks < startTicks)
                {
                    stopTicks += TimeDate.TicksPerDay;
                    if (dateTimeTicks < startTicks)
                    {
                        dateTimeTicks += TimeDate.TicksPerDay;
                    }
                }
            }
            else
            {
                startTicks = Start.Ticks;
                stopTicks = Stop.Ticks;
                dateTimeTicks = dateTime.Ticks;
            }

            if (dateTimeTicks < startTicks)
            {
                return 0;
            }
            if (dateTimeTicks >= stopTicks)
            {
                return 1;
            }
            return (float) (dateTimeTicks - startTicks)/(stopTicks - startTicks);
        }

        public override string ToString()
        {
            return string.Format("TimeDate: start {0}, end {1}", Start, Stop);
        }

        public override int GetHashCode()
        {
            // The start hash fills the upper bits and is XORed with the stop hash.
            return (int) Start.GetHashCode() << 16 ^ Stop.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TimeDatePeriod))
            {
                return false;
            }
            var period = (TimeDatePeriod) obj;
            return (Start == period.Start) && (Stop == period.Stop);
        }

        /// <summary>
        /// Merges two periods into one running from the earlier start to the later stop. For dated
        /// periods each start is at most its stop, so the merged result passes the constructor
        /// check.
        /// </summary>
        public static TimeDatePeriod operator +(TimeDatePeriod a, TimeDatePeriod b)
        {
            if (a._ignoreDate != b._ignoreDate)
            {
                throw new ArgumentException("Time periods of different types");
                    // adding [22:00, 21:00] and [02:30, 22:30]. Cannot determine starter here.
            }
            TimeDate newStart = (a.Start < b.Start) ? a.Start : b.Start;
            TimeDate newStop = (a.Stop > b.Stop) ? a.Stop : b.Stop;
            return new TimeDatePeriod(newStart, newStop, a._ignoreDate);
        }
    }
}
