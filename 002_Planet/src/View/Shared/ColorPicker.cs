/*
 * Edits a color through three sliders and a preview sprite. Each slider writes one channel,
 * clicking the preview picks a random color, and SetColor(Color) sets it from code. Every path
 * ends in the private SetColor, which pushes the color to the preview and to all three sliders and
 * then raises ColorChanged.
 */
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared
{
    public class ColorPicker : TestableComponent
    {
        [Specify("BlueSlider")] private UISlider _blueSlider;
        private Color _color = Color.white;
        [Specify("ColorPreviewSpite")] private UISprite _colorPreviewSpite;
        [Specify("GreenSlider")] private UISlider _greenSlider;
        [Specify("RedSlider")] private UISlider _redSlider;

        public ColorPicker(TestableGameObject obj) : base(obj)
        {
            // Runs before the slider handlers are registered, so pushing the initial white into
            // the sliders cannot call back into the channel handlers; no ColorChanged subscriber
            // can exist yet either.
            SetColor();

            EventDelegate.Add(_redSlider.onChange, RedSliderOnChange);
            EventDelegate.Add(_greenSlider.onChange, GreenSliderOnChange);
            EventDelegate.Add(_blueSlider.onChange, BlueSliderOnChange);
            UIEventListener.Get(_colorPreviewSpite.gameObject).onClick += go => ColorPreviewSpriteOnClick();
        }

        public event Action<Color> ColorChanged;

        public Color Color
        {
            get { return _color; }
        }

        private void BlueSliderOnChange()
        {
            // Only the blue channel changes here, and red, green and alpha keep their values.
            // UIProgressBar.current is the slider that is raising the change.
            _color.b = UIProgressBar.current.value;
            SetColor();
        }

        private void ColorPreviewSpriteOnClick()
        {
            _color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
            SetColor();
        }

        private void GreenSliderOnChange()
        {
            _color.g = UIProgressBar.current.value;
            SetColor();
        }

        private void RedSliderOnChange()
        {
            _color.r = UIProgressBar.current.value;
            SetColor();
        }

        private void OnColorChanged()
        {
			if (ColorChanged != null)
				ColorChanged(Color);
        }

        private void SetColor()
        {
            _colorPreviewSpite.color = Color;
            _redSlider.value = Color.r;
            _greenSlider.value = Color.g;
            _blueSlider.value = Color.b;
            OnColorChanged();
        }

        public void SetColor(Color color)
        {
            _color = color;
            SetColor();
        }
    }
}
