/*
 * Declares a tutorial as a sequence of goals tracked by current index and count. Events report a
 * goal's completion, the end of all tutorials and resets, and Reset takes a task number to restart
 * from.
 */
using System;
using Planet.Model.Tutorial;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public interface ITutorialService : IReleasable
    {
        event Action<bool> CompleteGoal;

        event Action TutorialsCompleted;

        event Action<bool> TutorialReset;

        TutorialGoal NextGoal { get; }

        TutorialGoal CurrentGoal { get; }

        bool IsTutorialComplete { get; }

        int GoalsCount { get; }

        int CurrentTutorialGoalIndex { get; }

        void Start();

        void Reset(int taskToRestart);
    }
}
