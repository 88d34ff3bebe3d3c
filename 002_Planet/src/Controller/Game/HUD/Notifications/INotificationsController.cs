/*
 * Contract for a notifications view, initialized with an anchor and showing text messages.
 */
using Assets.Scripts.Tools.NGUIExtensions;
using Uniject;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.Notifications
{
	public interface INotificationsController : IViewController
	{
		void Initialize(AnchorAdvanced anchorAdvanced);
		void Show(string message);
	}
}
