/*
 * Contract for the account view: log in, possibly as an automatic guest, and handle a successful
 * connection. It raises events for escape, quit, remote logout and failures.
 */
using System;
using Planet.Controller;
using Planet.View;

namespace Planet.Controller.Account
{
	public interface IAccountController : IInteractableViewController, IViewController
	{
		event Action EscapePressed;
		event Action QuitGame;
		event Action RemoteLogout;
		event Action LoginFailed;
		event Action RestoreSessionFailed;
	
		void Login(bool isGuestAutoLogin = false);

		void ProcessConnectionSuccessful(bool connectingToTheOtherServer = false);
	}
}
