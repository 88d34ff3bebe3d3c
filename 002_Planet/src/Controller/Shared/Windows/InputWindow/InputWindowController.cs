/*
 * Drives a modal single-line text-input window. The Show methods set the title, optional message,
 * initial text, button labels and options, then show the view. When the view closes, the window is
 * closed on Positive only. Closed then receives the button and the view's current InputText, and
 * adding a handler replaces the earlier one.
 */
namespace Planet.Controller.Shared.Windows.InputWindow
{
   using System;
   using Planet.Controller.Shared.AdsTools;
   using static Planet.Enums.LangResources;
   using Planet.Enums.View;
   using Planet.View;
   using Planet.View.Shared.Windows.InputWindow;

   internal class InputWindowController : ModalViewController, IInputWindowController
   {
      private readonly IInputWindowView _view;

      /// <summary>
      /// Holds at most one handler, because the add accessor clears it before adding.
      /// </summary>
      private Action<WindowButtonType, string> _closed;

      public InputWindowController(IViewStack viewStack, IInputWindowView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
         : base(view, viewStack, modalViewStack, adsToolsController)
      {
         _view = view;
         _view.Closed += ViewOnClosed;
      }

      public event Action<WindowButtonType, string> Closed
      {
         add
         {
            _closed = null;
            _closed += value;
         }

         remove
         {
            _closed -= value;
         }
      }

      /// <summary>
      /// Returns the typed view passed to the constructor.
      /// </summary>
      public override IView View
      {
         get
         {
            return _view;
         }
      }

      public void ShowChunkTitleInputDialog(string currentName)
      {
         // The current name becomes the initial input text.
         _view.SetParameters(Messages.EnterChunkTitle, null, currentName, Windows.Ok, Windows.Cancel, 0, true, true);
         ShowView();
      }

      public void ShowUsernameInput(string nickname, int maxChars, bool showMessage = true)
      {
         // Both button labels are null here. The message line is omitted when showMessage is
         // false.
         _view.SetParameters(Messages.EnterNameLabel, showMessage ? Messages.EnterNameMessage : null, nickname, null, null, maxChars, true, true);
         // Uses the same resource as the title for the view's InputDefaultText.
         _view.InputDefaultText = Messages.EnterNameLabel;
         ShowView();
      }

      /// <summary>
      /// Virtual, so subclasses replace what happens when the view's Closed fires. Only Positive
      /// closes the window, and any other button leaves it open for the handler to decide.
      /// </summary>
      protected virtual void ViewOnClosed(WindowButtonType windowButtonType)
      {
         if (windowButtonType == WindowButtonType.Positive)
         {
            Close();
         }

         // The text is read after Close on Positive, so it is the value in the view when it
         // closed.
         OnClosed(windowButtonType, _view.InputText);
      }

      private void OnClosed(WindowButtonType button, string text)
      {
         var handle = _closed;

         if (handle != null)
         {
            handle(button, text);
         }
      }
   }
}
