/*
 * Wraps an NGUI slider as an options row that shows a whole-number label and reports the raw
 * slider position. Initialize sets the step count and the number shown at the first step. Both
 * SliderOnChange (slider change) and SetValue (code sets the value) turn a 0–1 position into the
 * label as position / step size + first value. Changed carries the 0–1 position, not the label
 * number. Enabled also toggles both colliders and recolors the bar and thumb.
 */
using System;
using Planet.Enums;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    internal class SliderOptionsItem : OptionsItem
    {
        /// <summary>
        /// Width of one step in 0–1 slider units; it stays 0 until Initialize runs, so Initialize
        /// must come before any label is computed.
        /// </summary>
        private float _oneStepValue;
        private int _firstElementValue = 1;

        [Specify("Value/Label")] private UILabel _sliderLabel;
        [Specify("Value")] private UISlider _value;
        [Specify("Value/Thumb")] private BoxCollider _thumbCollider;
        [Specify("Value")] private BoxCollider _sliderCollider;

        public SliderOptionsItem(TestableGameObject obj) : base(obj)
        {
            EventDelegate.Add(_value.onChange, SliderOnChange);
        }

        public event Action<float> Changed;

        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                // Turning both colliders off keeps the bar and the thumb from receiving input
                // while disabled.
                _sliderCollider.enabled = value;
                _thumbCollider.enabled = value;

                Color widgetColor = value ? EnabledColor : DisabledColor;
                _value.foregroundWidget.color = widgetColor;
                _value.thumb.GetComponent<UISprite>().color = widgetColor;
            }
        }

        protected string LabelText
        {
            get { return _sliderLabel.text; }
            set { _sliderLabel.text = value; }
        }

        protected virtual void SliderOnChange()
        {
            float value = UIProgressBar.current.value;
            // With 5 steps the step is 0.25, so position 0.75 gives 0.75 / 0.25 + 1 = 4; the "#"
            // format prints it without decimals.
            LabelText = ((value/_oneStepValue) + _firstElementValue).ToString("#");
            OnChanged(value);
        }

        protected virtual void OnChanged(float value)
        {
            Action<float> handler = Changed;
            if (handler != null) handler(value);
        }

        public void Initialize(int numberOfSteps, int firstElementValue = 1)
        {
            _value.numberOfSteps = numberOfSteps;
            // Steps include both ends, so 5 steps give intervals of 1 / 4 = 0.25.
            _oneStepValue = 1.0f / (numberOfSteps - 1);
            _firstElementValue = firstElementValue;
        }

        public override void SetValue(object value)
        {
            float typedValue = Convert.ToSingle(value);
            _value.value = typedValue;
            LabelText = ((typedValue/_oneStepValue) + _firstElementValue).ToString("#");
        }
    }
}
