/*
 * View controller that can hide, respond to modal windows being shown or closed, and report its
 * own closing.
 */
using System;

namespace Planet.Controller
{
    public interface IInteractableViewController : IViewController
    {
        event Action Closed;

        void OnModalWindowClosed();

        void OnModalWindowShown();

        void ShowView(bool nonStackable);

		void Hide();
	}
}
