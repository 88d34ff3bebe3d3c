/*
 * Clickable options row that shows a string as is or a bool as localized Yes/No, and tints its
 * value label to match Enabled.
 */
using System;
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    internal class ValueOptionsItem : ClickableOptionsItem
    {
        [Specify("Value")] UILabel _value;
        public ValueOptionsItem(TestableGameObject obj) : base(obj)
        {
        }

        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                _value.color = value ? EnabledColor : DisabledColor;
            }
        }

        public override void SetValue(object value)
        {
            // While enabled is false the displayed text is left as it was.
            if(!enabled)
                return;
            // Any type other than string or bool, null included, falls through to the
            // ArgumentException.
            if (value is string)
                _value.text = value.ToString();
            else if (value is bool)
            {
                var typedValue = Convert.ToBoolean(value);
                _value.text = typedValue ? LangResources.Common.Yes : LangResources.Common.No;
            }
            else
                throw new ArgumentException("Invalid type of parameter");
        }
    }
}
