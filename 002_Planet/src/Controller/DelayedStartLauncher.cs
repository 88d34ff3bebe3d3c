/*
 * Runs an action after an optional delay, queued through the thread controller either for the main
 * thread or as a background task.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Enums.Thread;

namespace Planet.Controller
{
	public class DelayedStartLauncher : IDelayedStartLauncher
	{
		private readonly IThreadController _threadController;
		private readonly List<Timer> _timers = new List<Timer>();

		public DelayedStartLauncher(IThreadController threadController)
		{
			_threadController = threadController;
		}

		public void PerformAction(Action action, int milliseconds = 0, bool inMainThread = true)
		{
			// A positive delay uses a one-shot timer that removes itself from _timers when it
			// fires and then queues the action. A zero or negative delay queues the action at once
			// with main-thread priority, whatever inMainThread says.
			if (milliseconds > 0)
			{
				var timer = new Timer(milliseconds) {AutoReset = false};
				timer.Elapsed += (sender, args) =>
				{
					lock (_timers)
					{
						_timers.Remove(timer);
					}
					if (inMainThread)
						_threadController.AddTaskToMainThread(action);
					else
						_threadController.AddTask(action);
				};
				timer.Start();
				lock (_timers)
				{
					_timers.Add(timer);
				}
			}
			else
				_threadController.AddTask(action, Priority.MainThread);
		}


		/// <summary>
		/// Stops every pending timer and empties the list under the same lock the timers use to
		/// remove themselves.
		/// </summary>
		public void StopAll()
		{
			lock (_timers)
			{
				for (var i = 0; i < _timers.Count; i++)
				{
					_timers[i].Stop();
				}
				_timers.Clear();
			}
		}
	}
}
