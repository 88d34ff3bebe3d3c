/*
 * Options row for one texture pack whose bool value drives the display: true shows the selection
 * sprite with an empty label, false hides the sprite and shows the current-pack text.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    public class TextureOptionsItem : ClickableOptionsItem
    {
        [Specify("Value/Selection")] private UISprite _value;
        [Specify("Value")] private UILabel _label;

        public TextureOptionsItem(TestableGameObject obj) : base(obj)
        {

        }

        public override void SetValue(object value)
        {
            bool typedValue = (bool)value;
            _value.gameObject.SetActive(typedValue);
            _label.text = typedValue? string.Empty : LangResources.Options.CurrentTexturePack;
        }
    }
}
