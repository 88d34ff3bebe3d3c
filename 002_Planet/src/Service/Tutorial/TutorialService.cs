/*
 * Keeps a fixed, ordered list of tutorial goals and the index of the current one, and relays each
 * goal's completion as CompleteGoal. Reset re-wires goal handlers and jumps to a chosen goal,
 * NextGoal advances the index, and Release destroys all goals. Reset must run before completions
 * are reported, because the constructor attaches no Completed handlers.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Tutorial;
using Planet.Service.Network;
using Planet.Service.UserInput;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public class TutorialService : IReleasable, ITutorialService
    {
        readonly List<TutorialGoal> _tutorialGoals = new List<TutorialGoal>();

        public TutorialService(IUserInputService userInputService,
                               IProcessEventService processEventService,
                               IProcessActionService processActionService,
                               IPlayerController playerController,
                               IMap map,
                               IBlockSet blockSet,
                               IItemSet itemSet,
                               IDelayedStartLauncher delayedStartLauncher,
                               IThreadController threadController)
        {
            // List order defines the tutorial sequence; FinishTutorialGoal has to stay last,
            // because IsTutorialComplete checks for the final index.
            _tutorialGoals.Add(new MovementTutorialGoal(playerController));
            _tutorialGoals.Add(new LookTutorialGoal(userInputService));
            _tutorialGoals.Add(new JumpTutorialGoal(userInputService, delayedStartLauncher));
            _tutorialGoals.Add(new PickupTutorialGoal(processEventService, blockSet, playerController, 17, 4));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, itemSet, playerController, threadController, 5, 16, false));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, itemSet, playerController, threadController, 280, 8, false));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, itemSet, playerController, threadController, 58, 1, false));
            _tutorialGoals.Add(new PutBlockTutorialGoal(processActionService, blockSet, 58));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, itemSet, playerController, threadController, 270, 1, true));
            _tutorialGoals.Add(new FinishTutorialGoal(playerController, map));
        }

        public event Action<bool> TutorialReset;
        public event Action<bool> CompleteGoal;
        public event Action TutorialsCompleted;

        public void Reset(int taskToRestart)
        {
            // Every goal is detached and unsubscribed before handlers are reattached, so repeated
            // resets never leave a goal with duplicate OnCompleted handlers.
            for (int i = 0; i < _tutorialGoals.Count; i++)
            {
                _tutorialGoals[i].Completed -= OnCompleted;
                _tutorialGoals[i].Unsubscribe();
            }

            for (int i = 0; i < _tutorialGoals.Count; i++)
                _tutorialGoals[i].Completed += OnCompleted;

            // The index is not range-checked; TutorialReset reports true only when restarting from
            // the first goal.
            CurrentTutorialGoalIndex = taskToRestart;
            OnTutorialReset(taskToRestart == 0);
        }

        void OnTutorialReset(bool resetToFirstGoal)
        {
            if (TutorialReset != null)
                TutorialReset(resetToFirstGoal);
        }

        void OnCompleted(bool autoComplete)
        {
            if (CompleteGoal != null)
                CompleteGoal(autoComplete);
        }

        public void Start()
        {
            CurrentTutorialGoalIndex = 0;
        }

        public TutorialGoal CurrentGoal
        {
            // Throws ArgumentOutOfRangeException when the index is outside the list, for example
            // after Release has emptied it.
            get { return _tutorialGoals[CurrentTutorialGoalIndex]; }
        }

        public TutorialGoal NextGoal
        {
            // Reading this property advances the index. At the last goal it raises
            // TutorialsCompleted and returns null without moving; with ten goals, index 8 becomes
            // 9 and returns the finish goal, and the next read reports completion.
            get
            {
                if (IsTutorialComplete)
                {
                    OnTutorialsCompleted();
                    return null;
                }
                // The null branch is reached only when the index was already past the last goal,
                // such as after Reset with an out-of-range value.
                var goal = ++CurrentTutorialGoalIndex < _tutorialGoals.Count
                           ? _tutorialGoals[CurrentTutorialGoalIndex]
                           : null;
                return goal;
            }
        }

        void OnTutorialsCompleted()
        {
            if (TutorialsCompleted != null)
                TutorialsCompleted();
        }

        public bool IsTutorialComplete
        {
            // True only at the last index, not past it; an empty list gives -1, which never
            // matches index 0.
            get { return CurrentTutorialGoalIndex == _tutorialGoals.Count - 1; }
        }


        public int CurrentTutorialGoalIndex { get; private set; }
        public int GoalsCount { get { return _tutorialGoals.Count; } }

        public IList<IReleasable> Release()
        {
            // Detaches and destroys each goal, then empties the list and rewinds the index,
            // leaving the service with no goals.
            for (int i = 0; i < _tutorialGoals.Count; i++)
            {
                _tutorialGoals[i].Completed -= OnCompleted;
                _tutorialGoals[i].Destroy();
            }
            _tutorialGoals.Clear();
            CurrentTutorialGoalIndex = 0;
            return null;
        }
    }
}
