/*
 * Base for tutorial goals. A subclass attaches to its source in Activate and calls CompleteGoal
 * when its condition holds. Overrides raise Completed through this class and then detach.
 * Unsubscribe and Destroy go through CompleteGoal, so they also raise Completed, with false.
 */
using System;
using Planet.Enums;

namespace Planet.Model.Tutorial
{
    public abstract class TutorialGoal
    {
        public event Action<bool> Completed;

        /// <summary>
        /// Raises Completed only when a handler is attached.
        /// </summary>
        protected virtual void CompleteGoal(bool autoComplete = false)
        {
            if (Completed != null)
            {
                Completed(autoComplete);
            }
        }

        public void Unsubscribe()
        {
            CompleteGoal();
        }

        public virtual void Destroy()
        {
            Unsubscribe();
        }

        public abstract string Description { get; }
        public abstract void Activate();
        public abstract TutorialGoalType Type { get; }
    }
}
