/*
 * Tutorial goal that completes when, after the player moves into a different block, the map block
 * at Position3I plus Vector3i.Up has Id 90. Activate attaches to the player's TransformChanged
 * event, and CompleteGoal raises Completed through the base class before detaching that handler.
 */
using System;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools.Map;

namespace Planet.Model.Tutorial
{
    public class FinishTutorialGoal : TutorialGoal
    {
        private readonly IPlayerController _playerController;
        private readonly IMap _map;

        public FinishTutorialGoal(IPlayerController playerController, IMap map)
        {
            _playerController = playerController;
            _map = map;
        }

        public override string Description
        {
            get { return LangResources.Tutorial.Finish; }
        }

        public override void Activate()
        {
            _playerController.TransformChanged += PlayerControllerOnTransformChanged;
        }

        private void PlayerControllerOnTransformChanged(UnityEngine.Vector3 arg1, float arg2, float arg3, long arg4,
                                                        bool changedBlock, bool arg6)
        {
            // Transform updates within the same block are ignored, so the map lookup runs only on
            // block changes.
            if (!changedBlock)
            {
                return;
            }
            // The cell checked is the player's integer position offset by Vector3i.Up, not the
            // player's own cell.
            var blockState = _map.GetBlockData(_playerController.Position3I + Vector3i.Up);
            if (blockState.Id == 90)
            {
                CompleteGoal();
            }
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.Finish; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            // Detaching here ends the checks; calling Activate again attaches the handler anew.
            _playerController.TransformChanged -= PlayerControllerOnTransformChanged;
        }
    }
}
