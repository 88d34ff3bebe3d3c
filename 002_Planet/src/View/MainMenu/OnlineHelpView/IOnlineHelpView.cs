/*
 * Help view that reports which HelpType button was clicked.
 */
using System;
using Planet.Enums.View;
using Uniject;

namespace Planet.View.MainMenu.OnlineHelpView
{
    public interface IOnlineHelpView : ITestableComponent, IInteractableView, IOffsettableView
    {
        event Action<HelpType> ButtonClicked;
    }
}
