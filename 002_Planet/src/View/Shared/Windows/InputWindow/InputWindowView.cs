/*
 * Extends the dialog with a text input. SetParameters clears the input, places the window in the
 * upper part of the NGUI screen, picks a font and character limit, refills the input and then sets
 * the dialog texts. SetValidationSymbols can restrict typed characters to a given set, and Close
 * unhooks that validator and the submit handler. Show schedules a delayed focus on the input.
 * Derived windows read InputText when the base Closed event fires.
 */
using Planet.Controller;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;
using Logger = Planet.Tools.Logger;
using Object = UnityEngine.Object;

namespace Planet.View.Shared.Windows.InputWindow
{
    public class InputWindowView : DialogWindow.DialogWindowView, IInputWindowView
    {
        [Specify("Background")]
        private UISprite _background;
        [Specify("TextInput")]
        private UIInput _input;

        private readonly IDelayedStartLauncher _delayedStartLauncher;

        private readonly UIFont _nguiFont;
        private readonly Font _unityFont;

        /// <summary>
        /// Stored by SetParameters and read later inside the delayed focus action, which runs after
        /// Show.
        /// </summary>
        private bool _focus;

        /// <summary>
        /// Null while no validator is attached; Close checks this to know whether to unhook
        /// OnInputValidate.
        /// </summary>
        private char[] _validationSymbols;

        public InputWindowView(
            [Resource("Prefabs/View/Shared/Windows/InputWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")]
            Font unityFont,
            [Resource("Fonts/MolotFont")]
            UIFont nguiFont)
            : base(obj, inheritor)
        {
            _delayedStartLauncher = delayedStartLauncher;
            _unityFont = unityFont;
            _nguiFont = nguiFont;
        }

        protected UIInput Input
        {
            get
            {
                return _input;
            }
        }

        public string InputDefaultText
        {
            set
            {
                Input.defaultText = value;
            }
        }

        public string InputText
        {
            get
            {
                return Input.value;
            }
        }

        public void SetParameters(
            string windowName,
            string message,
            string inputText,
            string positiveButton,
            string negativeButton,
            int maxChars = 0,
            bool focus = false,
            bool trueTypeFont = false)
        {
            // Clears text left from any earlier use of the window before the new font and limit
            // are applied.
            Input.label.text = Input.value = null;

            // Keeps x and z and moves the window up by half the spare screen height, less
            // SmallMargin. Example: screen height 720 and background 400 give y = (720 - 400) *
            // 0.5 - SmallMargin = 160 - SmallMargin.
            Position = new Vector3(Obj.Transform.LocalPosition.x, ((Tools.Tools.NGUIScreenResolution.y - _background.height) * 0.5f) - Tools.Tools.SmallMargin, Obj.Transform.LocalPosition.z);

            _focus = focus;

            // Only below API level 14, and not on iOS, is the submit event hooked, so submitting
            // the text acts like pressing Return.
            if (DeviceInfo.ApiLevel < 14 && DeviceInfo.Platform != DeviceInfo.PlatformType.iOS)
            {
                EventDelegate.Add(Input.onSubmit, OnSubmit);
            }

            // The cast gives both branches of the conditional a common type; trueTypeFont picks
            // the Arial TTF font, otherwise the NGUI bitmap font.
            Input.label.ambigiousFont = trueTypeFont ? (Object)_unityFont : _nguiFont;
            // In NGUI a limit of 0 means no limit, which is the default here.
            Input.characterLimit = maxChars;

            Input.value = inputText;

            // Calls DialogWindowView's four-argument overload, where null button labels fall back
            // to Ok and Cancel.
            SetParameters(windowName, message, positiveButton, negativeButton);
        }

        /// <summary>
        /// A null or empty set only logs an error and keeps any validator already attached.
        /// </summary>
        public void SetValidationSymbols(params char[] validationSymbols)
        {
            if (validationSymbols == null || validationSymbols.Length == 0)
            {
                Logger.LogError("Validation symbols is empty!");
                return;
            }

            _validationSymbols = validationSymbols;
            Input.onValidate += OnInputValidate;
        }

        /// <summary>
        /// Only a Top offset moves the window, with the same formula as SetParameters but with the
        /// given offset in place of SmallMargin. Other directions leave the position as it is.
        /// </summary>
        public override void SetOffset(int offset, Ads.AdsManager.OffsetDirection offsetDirection)
        {
            if (offsetDirection == Ads.AdsManager.OffsetDirection.Top)
            {
                Position = new Vector3(Obj.Transform.LocalPosition.x, ((Tools.Tools.NGUIScreenResolution.y - _background.height) * 0.5f) - offset, Obj.Transform.LocalPosition.z);
            }
        }

        /// <summary>
        /// The validator is removed only if one was set. The submit handler is removed under the
        /// same API level check that guards adding it, but without the iOS check.
        /// </summary>
        public override void Close()
        {
            if (_validationSymbols != null)
            {
                _validationSymbols = null;
                Input.onValidate -= OnInputValidate;
            }

            if (DeviceInfo.ApiLevel < 14)
            {
                EventDelegate.Remove(_input.onSubmit, OnSubmit);
            }

            base.Close();
        }

        /// <summary>
        /// Focus is scheduled before the window is shown, so the input gets it after the delay.
        /// </summary>
        public override void Show()
        {
            SetFocusOnInput();
            base.Show();
        }

        protected virtual void OnSubmit()
        {
            InputOnReturnKeyPressed();
        }

        /// <summary>
        /// Returns the added character if it is in the set and '\0' otherwise, which NGUI treats as
        /// a rejected character. Example: with symbols 'a' and 'b', typing 'c' returns '\0' and
        /// nothing is added.
        /// </summary>
        private char OnInputValidate(string text, int charIndex, char addedChar)
        {
            foreach (var symbol in _validationSymbols)
            {
                if (Equals(symbol, addedChar))
                {
                    return addedChar;
                }
            }

            return '\0';
        }

        /// <summary>
        /// After a delay of 100 launcher units the input is enabled and is selected only if focus
        /// was requested.
        /// </summary>
        private void SetFocusOnInput()
        {
            _delayedStartLauncher.PerformAction(
                () =>
                    {
                        Input.enabled = true;
                        Input.isSelected = _focus;
                    },
                100,
                true);
        }
    }
}
