/*
 * Shows a waiting spinner over the current screen, with text chosen by the waiting type. Show and
 * Close skip the modal base: the spinner is never pushed onto the modal stack. Instead, the top
 * modal is notified when one exists, and otherwise the top regular view. Escape closes the spinner
 * and raises Interrupted with the type of the last Show.
 */
using System;
using Planet.Enums;
using Planet.View;
using Planet.View.Shared.SpinnerView;

namespace Planet.Controller.Shared.Spinner
{
    public class SpinnerController : ModalViewController, ISpinnerController
    {
        private readonly ISpinnerView _spinnerView;
        /// <summary>
        /// Remembered so Interrupted can report what was being waited for.
        /// </summary>
        private WaitingType _lastWaitingType;

        public SpinnerController(ISpinnerView view, IViewStack viewStack, IModalViewStack modalViewStack): base(view, viewStack, modalViewStack, null)
        {
            _spinnerView = view;
        }

        public event Action<WaitingType> Interrupted;

        public override IView View
        {
            get { return _spinnerView; }
        }

        /// <summary>
        /// The waiting time is passed to the view along with the text; it defaults to 3.
        /// </summary>
        public void Show(WaitingType waitingType = WaitingType.None, long waitingSeconds = 3)
        {
            _lastWaitingType = waitingType;
            // Only one window is notified: the top modal when one exists, otherwise the top
            // regular view.
            if (ModalViewStack.Any())
                ModalViewStack.Peek().OnModalWindowShown();
            else if (ViewStack.Any())
                ViewStack.Peek().OnModalWindowShown();
            switch (waitingType)
            {
                case WaitingType.None:
                    _spinnerView.SetText(string.Empty, waitingSeconds);
                    break;
                case WaitingType.Connecting:
                    _spinnerView.SetText(LangResources.Common.Connecting, waitingSeconds);
                    break;
                case WaitingType.Teleporting:
                    _spinnerView.SetText(LangResources.Common.Teleportation, waitingSeconds);
                    break;
                case WaitingType.Respawning:
                    _spinnerView.SetText(LangResources.Common.Respawning, waitingSeconds);
                    break;
                default:
                    // An unknown type throws before the view is shown, but after the underlying
                    // window has already been notified.
                    throw new ArgumentOutOfRangeException("waitingType");
            }
            View.Show();
        }

        public override void Close()
        {
            // Closing an already hidden spinner does nothing, so repeated Close calls notify the
            // underlying window only once.
            if (View.IsShown)
            {
                if (ModalViewStack.Any())
                    ModalViewStack.Peek().OnModalWindowClosed();
                else if (ViewStack.Any())
                    ViewStack.Peek().OnModalWindowClosed();
                // Hide is called directly, with no pop from the modal stack and no OnClosed call.
                Hide();
            }
        }

        protected override void OnEscapePressed()
        {
            // The spinner closes before Interrupted is raised, so handlers see it hidden.
            Close();
            if (Interrupted != null)
                Interrupted(_lastWaitingType);
        }
    }
}
