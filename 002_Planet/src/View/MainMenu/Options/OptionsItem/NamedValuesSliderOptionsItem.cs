/*
 * Maps a stepped slider onto an ordered set of keys, each with its own display text. The slider's
 * 0..1 value is rounded to an index, which selects both the label text and the current Value, and
 * user slider moves raise Changed with the new key. Initialize must run first, because every other
 * method reads the dictionary it stores.
 */
using System;
using Uniject;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
    internal class NamedValuesSliderOptionsItem<T> : SliderOptionsItem
    {
        private IndexedDictionary<T, string> _labelTextDict;

        public NamedValuesSliderOptionsItem(TestableGameObject obj)
            : base(obj)
        {
        }

        public event Action<T> Changed;

        public T Value { get; private set; }

        protected override void SliderOnChange()
        {
            UpdateValuesBySliderValue(UIProgressBar.current.value);
            OnChanged(Value);
        }

        private void OnChanged(T value)
        {
            if (Changed != null) Changed(value);
        }

        public override void SetValue(object value)
        {
            base.SetValue(value);
            var val = Convert.ToSingle(value);

            UpdateValuesBySliderValue(val);
        }

        public void InitByValue(T value)
        {
            float val = _labelTextDict.IndexOfKey(value);
            // Normalizes the key's index to 0..1. With 5 entries, index 2 gives 2/4 = 0.5, and a
            // negative index is clamped to 0 before the division.
            float normal = Mathf.Max(0, val)/(_labelTextDict.Count - 1);

            SetValue(normal);
        }

        private void UpdateValuesBySliderValue(float value)
        {
            // The inverse of InitByValue: with 5 entries, a slider value of 0.6 gives round(2.4) =
            // 2.
            int index = Mathf.RoundToInt(value*(_labelTextDict.Count - 1));

            LabelText = _labelTextDict.Values[index];
            Value = _labelTextDict.Keys[index];
        }

        public void Initialize(IndexedDictionary<T, string> labelTextDict)
        {
            _labelTextDict = labelTextDict;

            Initialize(labelTextDict.Count, 1);
        }
    }
}
