using System;

namespace Planet.Tools
{
    /// <summary>
    /// Stores time in ticks, 1000 ticks per hour (24 * 1000 == 24000 = ticks count in a day).
    /// Day starts at 6 AM for this game.
    /// 
    /// All the code is run under the premise that a day starts at ticks 0 and ends at ticks 23999.
    /// The constructor takes care of calculating the event ticks so that all the following code is correct.
    /// </summary>
    public struct TimeDate
    {
        public const uint TicksPerDay = 24000;

        private const uint TicksPerHour = TicksPerDay/24;
        private const float TicksPerMinute = TicksPerDay/24f/60f;
        /// <summary>
        /// One minute is about 16.67 ticks and one second about 0.28. The (hours, minutes, seconds)
        /// constructor casts to long, which truncates: 7:30:00 gives 7000 + 500 - 6000 = 1500
        /// ticks, and 6:00:03 gives 0.83, which becomes 0.
        /// </summary>
        private const float TicksPerSeconds = TicksPerMinute/60f;
        private readonly uint _ticks;

        /// <summary>
        /// Stores ticks as given, so values above TicksPerDay count later days. ToTime and
        /// Normalized reduce them to one day.
        /// </summary>
        public TimeDate(uint ticks)
        {
            _ticks = ticks;
        }

        /// <summary>
        /// Constructs TimeDate from the offset to midnight.
        /// The day here starts at 6 AM, so ticks are saved with this offset.
        /// </summary>
        public TimeDate(int hour, int minutes = 0, int seconds = 0)
            : this((uint) Tools.RepeatIndex((long) (TicksPerHour*hour + TicksPerMinute*minutes + TicksPerSeconds*seconds - 6*TicksPerHour),
                                             TicksPerDay))
        {
        }

        public uint Ticks
        {
            get { return _ticks; }
        }

        /// <summary>
        /// This is the fraction of the day since 6 AM: 6000 ticks gives 0.25, which is noon.
        /// </summary>
        public float Normalized
        {
            get { return (float) (Ticks%TicksPerDay)/TicksPerDay; }
        }

        public TimeDate ToTime()
        {
            return new TimeDate(Ticks%TicksPerDay);
        }

        public override int GetHashCode()
        {
            return (int) Ticks;
        }

        public override string ToString()
        {
            return "TimeDate: ticks = " + Ticks + ", time = " + (DateTime) this;
        }

        /// <summary>
        /// One tick is 3.6 real seconds, or 36,000,000 DateTime ticks of 100 ns. Example: 1500
        /// ticks is 5400 s, and adding 6 AM gives 7:30.
        /// </summary>
        public static explicit operator DateTime(TimeDate td)
        {
            var ticksTimeSpan = (long) (td.Ticks*3.6f*1000*1000*10);
            ticksTimeSpan = Tools.RepeatIndex(ticksTimeSpan + 6*60*60L*1000*1000*10, 24*60*60L*1000*1000*10);
                // 6*60*60L*1000*1000*10 - the day starts at 6 AM
            return new DateTime(ticksTimeSpan);
        }

        #region Operators

        public override bool Equals(object obj)
        {
            if (obj is TimeDate)
            {
                return Ticks == ((TimeDate) obj).Ticks;
            }
            return false;
        }

        /// <summary>
        /// Comparisons and + use raw Ticks with the day included, so 23000 on one day is less than
        /// 500 on the next day (24500). The sum is not wrapped to one day.
        /// </summary>
        public static bool operator >(TimeDate a, TimeDate b)
        {
            return a.Ticks > b.Ticks;
        }

        public static bool operator <(TimeDate a, TimeDate b)
        {
            return a.Ticks < b.Ticks;
        }

        public static bool operator >=(TimeDate a, TimeDate b)
        {
            return a.Ticks >= b.Ticks;
        }

        public static bool operator <=(TimeDate a, TimeDate b)
        {
            return a.Ticks <= b.Ticks;
        }

        public static TimeDate operator +(TimeDate a, TimeDate b)
        {
            return new TimeDate(a.Ticks + b.Ticks);
        }

        public static bool operator ==(TimeDate a, TimeDate b)
        {
            return a.Ticks == b.Ticks;
        }

        public static bool operator !=(TimeDate a, TimeDate b)
        {
            return !(a.Ticks == b.Ticks);
        }

        #endregion
    }
}
