/*
 * Contract for system messages, configured with limits on message and line counts, a show time in
 * seconds and a pivot, then fed typed messages.
 */
using Planet.Enums;
using Uniject;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.SystemMessagesWindow
{
	public interface ISystemMessagesWindowController : IViewController
	{
		void Add(string message, SystemMessagesType messagesType);

		void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot);
		void SetVerticalOffset(int verticalOffset);
	}
}
