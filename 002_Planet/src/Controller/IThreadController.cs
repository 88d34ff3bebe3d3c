/*
 * Task queue contract with priorities and task types, dispatch to the main thread, counts,
 * clearing and destruction.
 */
using System;
using Planet.Enums.Thread;

namespace Planet.Controller
{
	public interface IThreadController
	{
		bool IsMainThread { get; }
	
		void AddTask(Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default, bool toHead = false);

		int TasksCount { get; }

		/// <summary>
		/// Counts can be read in total, per priority, or per priority and type.
		/// </summary>
		int TasksCountByPriority(Priority priority);
		int TasksCountByPriorityAndType(Priority priority, TaskType type);

		void Clear();
		void Clear(TaskType type);

		void AddTaskToMainThread(Action task, bool toHead = false, TaskType taskType = TaskType.Default);

		void Destroy();
	}
}
