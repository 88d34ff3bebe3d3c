/*
 * Changes localization by a language string, lists the supported SystemLanguage values and raises
 * LocalizationChanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Planet.Service.Localization
{
    public interface ILocalizationService
    {
        event Action LocalizationChanged;
        void ChangeLocalization(string language);
        List<SystemLanguage> SupportedLocalizations { get; }
    }
}
