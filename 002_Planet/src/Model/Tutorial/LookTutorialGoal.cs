/*
 * Tutorial goal that completes once the player has turned the view far enough. Each Look event
 * adds the absolute shortest change of the rotation's x and y Euler angles to separate totals. The
 * goal completes when either total goes past 50 degrees. A previous angle of zero means there is
 * no earlier sample, so the first event only records angles.
 */
using System;
using Planet.Enums;
using Planet.Service.UserInput;
using UnityEngine;

namespace Planet.Model.Tutorial
{
    public class LookTutorialGoal : TutorialGoal
    {
        private readonly IUserInputService _userInputService;
        private float _diffX, _diffY, _prevX, _prevY;

        public LookTutorialGoal(IUserInputService userInputService)
        {
            _prevX = _prevY = _diffX = _diffY = 0.0f;
            _userInputService = userInputService;
        }

        public override string Description
        {
            get { return LangResources.Tutorial.Look; }
        }

        public override void Activate()
        {
            _userInputService.Look += UserInputServiceOnLook;
        }

        private void UserInputServiceOnLook(Quaternion obj)
        {
            // A previous x angle within 0.000001 of zero is treated as no sample, so that step
            // adds nothing, even if the view really was at 0.
            if (!MathU.Approximately(_prevX, 0f, 0.000001f))
            {
                // Adds the shortest change in Euler angle, e.g. previous 30 and new 45 add 15.
                _diffX += MathU.Abs(Mathf.DeltaAngle(_prevX, obj.eulerAngles.x));
            }

            if (!MathU.Approximately(_prevY, 0f, 0.000001f))
            {
                _diffY += MathU.Abs(Mathf.DeltaAngle(_prevY, obj.eulerAngles.y));
            }
            _prevX = obj.eulerAngles.x;
            _prevY = obj.eulerAngles.y;
            // Example: y goes 350, 10, 40. Mathf.DeltaAngle gives 20, then 30, for a total of 50.
            // That is not above 50, so the next nonzero change completes the goal.
            if (MathU.Abs(_diffX) > 50f || MathU.Abs(_diffY) > 50f)
            {
                CompleteGoal();
            }
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.Look; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _userInputService.Look -= UserInputServiceOnLook;
            // Zeroing makes the next Activate begin again with no previous sample.
            _prevX = _prevY = _diffX = _diffY = 0;
        }
    }
}
