/*
 * Main menu contract: events for Facebook login and logout, forced showing, a forced survival
 * start, background toggling, and forced map joining with player info, chunk positions and a tick.
 */
using System;
using System.Collections.Generic;
using protocol;
using Planet.Tools.Map;

namespace Planet.Controller
{
	public interface IMainMenuController : IInteractableViewController, IViewController
	{
		event Action EscapePressed;
		event Action LoginAsFacebookPerform;
		event Action LogoutPressed;
		event Action ReloginWithFacebookPerform;
		event Action ShownViewForcibly;

		void ForceStartSurvival();

		void ShowBackground(bool state = false);

		void ShowViewForcibly();

		/// <summary>
		/// Takes the same parameters as IGameProcessController.RejoinMap.
		/// </summary>
		void ForceJoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick);
	}
}
