/*
 * Every second in debug builds, shows the main-thread task count, total and per priority, on a
 * debug panel view.
 */
using System.Timers;
using Planet.Enums.Thread;
using Planet.View;
using Planet.View.Game.DebugPanelView;
using UnityEngine;

namespace Planet.Controller.Game.DebugPanel
{
	internal class DebugPanelController : ViewController, IDebugPanelController
	{
		private readonly IDebugPanelView _view;
		private readonly IThreadController _threadController;
		private readonly Timer _timer;

		public DebugPanelController(IViewStack viewStack, IDebugPanelView view, 
			IThreadController threadController) : base(viewStack)
		{
			_view = view;
			// In non-debug builds the constructor stops here, leaving the timer and thread
			// controller unset; ShowView and Close return early on the same check.
			if (!Debug.isDebugBuild)
				return;
			
			_threadController = threadController;
			_timer = new Timer(1000);
			_timer.Elapsed += TimerOnElapsed;
		}

		public override IView View { get { return _view; } }

		private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
		{
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the view update is
			// posted to the main thread.
			_threadController.AddTaskToMainThread(() =>
			{
				_view.Update(_threadController.TasksCount,
					_threadController.TasksCountByPriority(Priority.Highest),
					_threadController.TasksCountByPriority(Priority.High),
					_threadController.TasksCountByPriority(Priority.Normal),
					_threadController.TasksCountByPriority(Priority.BelowNormal));
			}, false);
		}

		public override void ShowView()
		{
			if (!Debug.isDebugBuild)
				return;
			
			_timer.Start();
			base.ShowView();
		}

		public override void Close()
		{
			if (!Debug.isDebugBuild)
				return;
			
			_timer.Stop();
			base.Close();
		}
	}
}
