/*
 * Applies the stored language at construction and lets callers switch language. Switching updates
 * the string resources, saves the choice to the options and then raises LocalizationChanged. The
 * supported list is fixed to English and Russian.
 */
namespace Planet.Service.Localization
{
    using System;
    using System.Collections.Generic;

    using Planet.Enums;
    using Planet.Service.Options;

    using UnityEngine;

    public class LocalizationService : ILocalizationService
    {
        #region Fields

        private readonly IOptionsService _optionsService;

        #endregion Fields

        #region Constructors

        public LocalizationService(IOptionsService optionsService)
        {
            _optionsService = optionsService;

            LangResources.SwitchLanguage(_optionsService.Options.CurrentLanguage);

            SupportedLocalizations = new List<SystemLanguage>
            {
                SystemLanguage.English,
                SystemLanguage.Russian
            };
        }

        #endregion Constructors

        #region Events

        public event Action LocalizationChanged;

        #endregion Events

        #region Properties

        public List<SystemLanguage> SupportedLocalizations { get; private set; }

        #endregion Properties

        #region Methods

        public void ChangeLocalization(string language)
        {
            // The resources switch before the event fires, so handlers already read strings in the
            // new language; the language string is not checked against SupportedLocalizations.
            LangResources.SwitchLanguage(language);
            _optionsService.SetLanguage(language);

            OnChangeLocalization();
        }

        private void OnChangeLocalization()
        {
            if (LocalizationChanged != null)
            {
                LocalizationChanged();
            }
        }

        #endregion
    }
}
