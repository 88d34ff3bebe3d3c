/*
 * Modal loading spinner that turns a loader sprite on a timer and shows a cancel button after a
 * delay. Show hides the cancel button, records the start ticks and starts the timer; Close stops
 * the timer. The timer fires off the main thread, so RotateLoader queues the rotation and the
 * cancel-button check through the thread controller onto the main thread. Escape is ignored until
 * the cancel button is visible.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Ads;
using Planet.Controller;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using LangResources = Planet.Enums.LangResources;
using Thread = Planet.Enums.Thread;

namespace Planet.View.Shared.SpinnerView
{
    public class SpinnerView : InteractableView, ISpinnerView
    {
        #region Constants

        private const int SpriteCount = 12;
        private const int StepDegree = 30;
        private const int TimerPeriod = 100;

        #endregion

        #region Fields
        
        [Specify("CancelButton")] 
        private UIButtonAdv _cancelButton;
        [Specify("Label")] 
        private UILabel _label;
        [Specify("Loader")] 
        private UISprite _sprite;

        private readonly Timer _loaderTimer;
        private readonly IThreadController _threadController;

        /// <summary>
        /// Delay in ticks before the cancel button appears. 30,000,000 ticks at 10,000,000 ticks
        /// per second is 3 seconds.
        /// </summary>
        private long _delayCancelButtonShow = 30000000;
        private long _startTimerTicks;
        private int _step;

        #endregion

        #region .ctor

        public SpinnerView([Resource("Prefabs/View/Shared/Spinner", ScenePath = "UI Root/Shared")] TestableGameObject obj,
                            IThreadController threadController) : base(obj)
        {
            _cancelButton.Clicked += OnEscapePressed;
            _threadController      = threadController;
            _label.text            = LangResources.Common.Connecting;
            _loaderTimer           = new Timer(TimerPeriod);
            _loaderTimer.Elapsed  += RotateLoader;

            obj.Transform.LocalPosition = new UnityEngine.Vector3(0f, 0f, -200f);
        }

        #endregion

        #region Properties

        public List<OriginalAnchor> OriginalAnchors
        {
            get { return null; }
        }

        #endregion

        #region Methods

        public void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
        }

        public void SetText(string title, long waitSeconds)
        {
            _label.text             = title;
            // Converts seconds to ticks for the check in RotateLoader. For example, 5 seconds
            // gives 50,000,000 ticks.
            _delayCancelButtonShow  = TimeSpan.TicksPerSecond * waitSeconds;
        }

        public override void Close()
        {
            base.Close();

            _loaderTimer.Stop();
        }

        public override void Show()
        {
            base.Show();

            _cancelButton.gameObject.SetActive(false);

            // Start time in DateTime ticks. Each timer tick subtracts it from its signal time to
            // get the time elapsed since Show.
            _startTimerTicks = DateTime.Now.Ticks;

            _loaderTimer.Start();
        }

        protected override void OnEscapePressed()
        {
            // Both the cancel button and Escape come here. While the button is hidden, the request
            // does nothing, so the spinner cannot be dismissed before the delay.
            if (!_cancelButton.gameObject.activeSelf)
            {
                return;
            }

            base.OnEscapePressed();
        }

        private void RotateLoader(object state, ElapsedEventArgs elapsedEventArgs)
        {
            // Ticks arriving while the component is disabled are skipped, but the timer keeps
            // running.
            if (!enabled)
            {
                return;
            }

            _threadController.AddTaskToMainThread(() =>
            {
                // Each tick turns the loader by 30 degrees; twelve steps complete a full 360
                // degree turn before _step wraps to 0.
                _sprite.transform.localRotation = UnityEngine.Quaternion.Euler(0f, 0f, -(_step++ * StepDegree));

                if (_step > SpriteCount - 1)
                {
                    _step = 0;
                }
                
                // A negative delay never shows the button. Once the button is active, the time
                // check is skipped.
                if (_delayCancelButtonShow >= 0 && !_cancelButton.gameObject.activeSelf)
                {
                    // For example, with a 3 s delay, a tick whose signal time is 3.1 s after Show
                    // turns the button on.
                    if (elapsedEventArgs.SignalTime.Ticks - _startTimerTicks > _delayCancelButtonShow)
                    {
                        _cancelButton.gameObject.SetActive(true);
                    }
                }
            }, false, Thread.TaskType.Default);
        }

        protected override void UpdateLocalization()
        {
            _cancelButton.Text = LangResources.Windows.Cancel;

            base.UpdateLocalization();
        }

        #endregion
    }
}
