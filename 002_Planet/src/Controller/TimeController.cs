/*
 * Keeps a game clock in ticks at 20 per second, taken from a server tick plus client wall time
 * elapsed since Init. Update raises Tick and the periodic custom callbacks whenever the whole-tick
 * value changes. DayTicks folds the clock into a 24000-tick day, which the Is* methods split into
 * four phases.
 */
using Planet.Tools;
using System;
using System.Collections.Generic;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller
{
    public class TimeController : TestableComponent, ITimeController
    {
        /// <summary>
        /// Callbacks are keyed by period in ticks. Each list runs when Ticks is a multiple of its
        /// key.
        /// </summary>
        private readonly IndexedDictionary<int, List<Action>> _tickCustomSubscribers;

        public const int MillisecondsToSecond = 1000;
        private const int DayStart = 0;
        private const int EveningStart = 12000;
        private const int NightStart = 13800;
        private const int MorningStart = 22200;
        public const int TickPerSecond = 20;
        private const float TickPerMillisecond = TickPerSecond / (float)MillisecondsToSecond;
        private long _initialServerTick;
        private DateTime _initialClientTime = DateTime.Now;

        public TimeController([Specify(Path = "Scripts")] TestableGameObject obj) : base(obj)
        {
            _tickCustomSubscribers = new IndexedDictionary<int, List<Action>>();
            ResumeTime();
            Ticks = 0; //start with empty ticks. FixedUpdate works before rpc, so it causes a bug about abrupt day change, when ticks went from 0 to current server ticks to quickly.
        }

        public event Action Tick;

        public override void OnDestroy()
        {
            ResumeTime();
        }

        /// <summary>
        /// Sets the reference point for Update, which computes ticks plus elapsed milliseconds
        /// times 0.02. For example, Init(1000) followed by 2.5 s gives 1050.
        /// </summary>
        public void Init(long ticks)
        {
            _initialServerTick = ticks;
            _initialClientTime = DateTime.Now;
            Ticks = ticks;
        }

        public bool Paused { get; private set; }

        public long Ticks { get; private set; }

        /// <summary>
        /// 24000 ticks at 20 per second is 20 minutes of wall time. Ticks 50000 gives 2000, which
        /// IsDay reports as day.
        /// </summary>
        public int DayTicks { get { return (int)(Ticks % 24000); } }

        public float ElapsedPartialTicks { get; private set; }

        public TimeDate Now
        {
            get { return new TimeDate((uint)DayTicks); }
        }

        private void DoTick()
        {
            if (Tick != null)
                Tick();
        }

        public void SubscribeToTicksCustom(Action action, int period)
        {
            if (period <= 0)
                throw new ArgumentException("Period argument should be greater than 0.");

            int index = _tickCustomSubscribers.IndexOfKey(period);
            if (index == -1)
                _tickCustomSubscribers.Add(period, new List<Action> { action });
            else
                _tickCustomSubscribers.Values[index].Add(action);
        }

        /// <summary>
        /// The default -1 can never be a key, because subscribing rejects periods of 0 or less. So
        /// the default removes the action from every period list. Remove drops only the first
        /// occurrence in each list.
        /// </summary>
        public void UnsubscribeFromTicksCustom(Action action, int period = -1)
        {
            int index = _tickCustomSubscribers.IndexOfKey(period);
            if (index > -1)
                _tickCustomSubscribers.Values[index].Remove(action);
            else
            {
                for (int i = 0; i < _tickCustomSubscribers.Count; i++)
                    if (_tickCustomSubscribers.Values[i].Contains(action))
                        _tickCustomSubscribers.Values[i].Remove(action);
            }
        }

        private void DoTickCustom()
        {
            if (_tickCustomSubscribers == null)
                return;

            for (int i = 0; i < _tickCustomSubscribers.Count; i++)
            {
                int period = _tickCustomSubscribers.Keys[i];
                // A callback fires only when the new Ticks value is itself a multiple of period.
                // Multiples passed over when one Update advances several ticks do not fire.
                if (Ticks % period == 0)
                    for (int k = 0; k < _tickCustomSubscribers.Values[i].Count; k++)
                        _tickCustomSubscribers.Values[i][k]();
            }
        }

        /// <summary>
        /// Pausing stops Update from publishing ticks but not the wall clock, so on resume Ticks
        /// jumps to the current computed value.
        /// </summary>
        public void PauseTime()
        {
            Paused = true;
        }

        public void ResumeTime()
        {
            Time.timeScale = 1;
            Paused = false;
        }

        public bool IsSunRise()
        {
            return DayTicks >= MorningStart && DayTicks < 24000;
        }

        public bool IsNight()
        {
            return DayTicks >= NightStart && DayTicks < MorningStart;
        }

        public bool IsSunSet()
        {
            return DayTicks >= EveningStart && DayTicks < NightStart;
        }

        public bool IsDay()
        {
            return DayTicks >= DayStart && DayTicks < EveningStart;
        }

        public override void Update()
        {
            if (Paused)
                return;

            // The fraction of a tick this frame covers, capped at 1. A 0.02 s frame gives 0.4.
            ElapsedPartialTicks = Time.deltaTime * TickPerSecond;
            if (ElapsedPartialTicks > 1)
                ElapsedPartialTicks = 1;

            var newTicks = (long)(_initialServerTick + (DateTime.Now - _initialClientTime).TotalMilliseconds * TickPerMillisecond);
            // Tick and the custom callbacks fire at most once per frame, and only when the
            // whole-tick value changes.
            if (newTicks == Ticks)
                return;

            Ticks = newTicks;
            DoTick();
            DoTickCustom();
        }
    }
}
