/*
 * Interactable account view that reports button clicks by AccountButtonType and shows a bonus coin
 * amount held as a long.
 */
using System;
using Planet.Enums.View;
using Uniject;

namespace Planet.View.AccountView
{
    public interface IAccountView : ITestableComponent,
                                    IInteractableView
    {
        event Action<AccountButtonType> ButtonClicked;
        void SetBonusCoinsAmount(long amount);
    }
}
