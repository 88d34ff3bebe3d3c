/*
 * Main menu contract: Initialize receives the supported languages and the current one, and clicks
 * and language changes come back as events, the latter as a string.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Uniject;
using UnityEngine;

namespace Planet.View.MainMenu.MainMenuView
{
    public interface IMainMenuView : ITestableComponent, IInteractableView, IOffsettableView
    {
        event Action<MainMenuButtonType> ButtonClicked;
        event Action<string> LocalizationChanged;

        void UpdateInfo();
        void Initialize(IList<SystemLanguage> supportedLocalizations, SystemLanguage current);
    }
}
