/*
 * Tutorial goal that completes once the player has moved far enough across block boundaries. On
 * each TransformChanged event with changedBlock true, it adds the value of
 * SquareDistanceInProjectionTo between the last stored position and the new one. It completes when
 * the sum goes above 8. Vector3.zero in _prevPosition means no position has been stored yet.
 */
using System;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Tutorial
{
    public class MovementTutorialGoal : TutorialGoal
    {
        private readonly IPlayerController _playerController;
        private Vector3 _prevPosition;
        private float _diffDistance;

        public MovementTutorialGoal(IPlayerController playerController)
        {
            _playerController = playerController;
        }

        private void PlayerControllerOnTransformChanged(UnityEngine.Vector3 at,
                                                        float arg2, float arg3, long arg4, bool changedBlock, bool arg6)
        {
            if (!changedBlock)
            {
                return;
            }
            // The first block change only stores the position, so it adds zero. A real stored
            // position of exactly zero is treated the same way.
            if (_prevPosition.Equals(Vector3.zero))
            {
                _prevPosition = at;
            }
            _diffDistance += _prevPosition.SquareDistanceInProjectionTo(at);
            _prevPosition = at;
            // Example: if each block change adds 1, the ninth brings the sum to 9 and completes. A
            // sum of exactly 8 does not.
            if (_diffDistance > 8f)
            {
                CompleteGoal();
            }
        }

        public override string Description
        {
            get { return LangResources.Tutorial.Move; }
        }

        public override void Activate()
        {
            _playerController.TransformChanged += PlayerControllerOnTransformChanged;
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.Movement; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _playerController.TransformChanged -= PlayerControllerOnTransformChanged;
            // Resetting to zero marks the position as unset for the next Activate.
            _prevPosition = Vector3.zero;
            _diffDistance = 0f;
        }
    }
}
