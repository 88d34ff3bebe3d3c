/*
 * Game clock contract in ticks: initialization, pause and resume, custom periodic subscriptions, a
 * Tick event, and day phase checks.
 */
using System;
using Planet.Tools;

namespace Planet.Controller
{
	public interface ITimeController
	{
		event Action Tick;
	
		void Init(long ticks);

		bool Paused { get; }

		long Ticks { get; }
	
		int DayTicks { get; }
	
		float ElapsedPartialTicks { get; }

		TimeDate Now { get; }

		void SubscribeToTicksCustom(Action action, int period);
		void UnsubscribeFromTicksCustom(Action action, int period = -1);

		void PauseTime();
		void ResumeTime();

		bool IsSunRise();
		bool IsNight();
		bool IsSunSet();
		bool IsDay();
	}
}
