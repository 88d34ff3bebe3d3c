/*
 * Options screen contract: Show takes an in-game flag, ShowAndSelectGroup opens a given group (in
 * game by default), and Closed reports a bool.
 */
namespace Planet.Controller.Shared.Options
{
    using System;
    using Planet.Enums.View;
    using Uniject.Interface;

    public interface IOptionsController : IReleasable, IInteractableViewController, IViewController
    {
        event Action<bool> Closed;

        void Show(bool inGame);

        void ShowAndSelectGroup(OptionsGroupType groupType, bool inGame = true);
    }
}
