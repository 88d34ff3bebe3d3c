/*
 * Dialog window with an extra checkbox. Its label is set along with the other dialog parameters,
 * and its state is read through Value.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.DialogCheckboxWindow
{
    public class DialogCheckboxWindowView : DialogWindowView, IDialogCheckboxWindowView
    {
        #region Events
        
        public event Action<WindowButtonType, bool> Closed;

        #endregion

        #region Fields

        [Specify("Checkbox")] 
        private UIToggle _checkbox;
        [Specify("Checkbox/Label")]
        private UILabel _checkboxLabel;

        #endregion

        #region .ctor

        public DialogCheckboxWindowView([Resource("Prefabs/View/Shared/Windows/DialogCheckboxWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
                                        IUIRootInheritor inheritor) : base(obj, inheritor)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads the toggle at the moment of the call, so callers get the checkbox state at that
        /// time, not a stored value.
        /// </summary>
        public bool Value
        {
            get { return _checkbox.value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only the checkbox label is set here. Title, message and button texts go to the base
        /// dialog; null button texts are passed on as they are.
        /// </summary>
        public void SetParameters(string windowName, string messageText, string checkboxText, string positiveButton = null, string negativeButton = null)
        {
            _checkboxLabel.text = checkboxText;
            
            base.SetParameters(windowName, messageText, positiveButton, negativeButton);
        }
        #endregion
    }
}
