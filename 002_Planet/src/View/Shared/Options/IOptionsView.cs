/*
 * Options screen contract: clicks, slider moves and named-value slider moves come back as three
 * events, the slider one carrying its type and float value.
 */
using System;
using Planet.Enums.View;
using Uniject;

namespace Planet.View.Shared.Options
{
    public interface IOptionsView : ITestableComponent, IInteractableView
    {
        event Action<ClickableOptionsItemType> ClickableOptionsItemClicked;
        event Action<SliderOptionsItemType, float> SliderOptionsItemChanged;
        event Action<int> NamedValuesSliderOptionsItemChanged;

        void DisableBackground();
        void EnableBackground();
        void Initialize();
        /// <summary>
        /// Takes whether the options are opened in game.
        /// </summary>
        void InitializeOptionsItem(bool inGame);
        void SelectGroup(OptionsGroupType groupType);
        void SetEnableTutorialState(bool state);
    }

}
