/*
 * Turns the time controller's day cycle into a whole-number light offset, 0 by day and -11 by
 * night with linear steps at sunset and sunrise, and raises LightLevelChanged whenever the
 * published offset changes. Enable subscribes to the tick and applies the current offset at once;
 * Disable unsubscribes and resets the offset to 0 without raising the event.
 */
namespace Planet.Service.Environment
{
    using System;

    using Planet.Controller;

    using UnityEngine;

    public class SunLightService : ISunLightService
    {
        #region Fields

        private readonly ITimeController _timeController;

        #endregion Fields

        #region Constructors

        public SunLightService(ITimeController timeController)
        {
            _timeController = timeController;
            CurrentLightLevelOffset = 0;
        }

        #endregion

        #region Events

        public event Action LightLevelChanged;

        #endregion Events

        #region Properties

        public int CurrentLightLevelOffset { get; private set; }

        #endregion Properties

        #region Public

        public void Enable()
        {
            _timeController.Tick += OnTick;
            OnTick();
        }

        public void Disable()
        {
            _timeController.Tick -= OnTick;
            CurrentLightLevelOffset = 0;
        }

        #endregion Public

        #region Private

        private void OnTick()
        {
            var curOffset = GetLightOffset();
            // An update is skipped when the smoothed frame time is 0.033 s or more and the step is
            // a single unit outside full day or night; it is tried again on a later tick.
            if (CurrentLightLevelOffset != curOffset 
                && (Time.smoothDeltaTime < 0.033f
                || Mathf.Abs(CurrentLightLevelOffset - curOffset) > 1 // значит скачком меняется, тогда без анимации сразу меняем
                || _timeController.IsDay()
                || _timeController.IsNight()))
            {
                CurrentLightLevelOffset = curOffset;
                OnLightLevelChanged();
            }
        }

        private int GetLightOffset()
        {
            if (_timeController.IsDay())
            {
                return 0;
            }

            if (_timeController.IsNight())
            {
                return -11;
            }

            if (_timeController.IsSunSet())
            {
                // Integer division truncates toward zero: DayTicks 12000 gives -200 / 200 = -1,
                // and 11900 gives -100 / 200 = 0.
                var relativeTime = 11800 - _timeController.DayTicks;
                return relativeTime / 200;
            }

            if (_timeController.IsSunRise())
            {
                // DayTicks 22400 gives -11 + 400 / 200 = -9, and the offset rises toward 0 as the
                // ticks grow.
                var relativeTime = -11 + (_timeController.DayTicks - 22000) / 200;
                return relativeTime;
            }

            return 0;
        }

        private void OnLightLevelChanged()
        {
            if (LightLevelChanged != null)
            {
                LightLevelChanged();
            }
        }

        #endregion Private
    }
}
