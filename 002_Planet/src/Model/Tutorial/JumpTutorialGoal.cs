/*
 * Tutorial goal that completes after the player presses FlyUp twice, with the completion delayed
 * through IDelayedStartLauncher. Activate attaches to the FlyUp input event; only calls with true
 * count. When the goal completes, the handler is detached and the counter and flag are reset, so a
 * later Activate starts from zero.
 */
using System;
using Planet.Enums;
using Planet.Service.UserInput;
using Planet.Controller;

namespace Planet.Model.Tutorial
{
    public class JumpTutorialGoal : TutorialGoal
    {
        private readonly IUserInputService _userInputService;
        private readonly IDelayedStartLauncher _delayedStartLauncher;

        private int _jumpCount;
        /// <summary>
        /// Set once completion has been scheduled, so that presses during the delay do not schedule
        /// it again.
        /// </summary>
        private bool _completed;

        public JumpTutorialGoal(IUserInputService userInputService, IDelayedStartLauncher delayedStartLauncher)
        {
            _userInputService = userInputService;
            _delayedStartLauncher = delayedStartLauncher;
            _jumpCount = 0;
            _completed = false;
        }

        public override string Description
        {
            get { return LangResources.Tutorial.Jump; }
        }

        public override void Activate()
        {
            _userInputService.FlyUp += UserInputServiceOnFlyUp;
        }

        private void UserInputServiceOnFlyUp(bool b)
        {
            if (b)
            {
                // Example: the first true call makes the count 1 and nothing happens; the second
                // makes it 2 and schedules completion; a third call before the delay ends makes it
                // 3, but _completed is true, so it is skipped.
                if (++_jumpCount >= 2 && !_completed)
                {
                    _completed = true;
                    // CompleteGoal runs later, through the launcher, with 750 passed as the delay.
                    _delayedStartLauncher.PerformAction(() => CompleteGoal(), 750);
                }
            }
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.Jump; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _userInputService.FlyUp -= UserInputServiceOnFlyUp;
            _jumpCount = 0;
            _completed = false;
        }
    }
}
