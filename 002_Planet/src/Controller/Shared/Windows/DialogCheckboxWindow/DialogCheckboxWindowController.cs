/*
 * Extends the two-button dialog with a boolean the view exposes as Value, shown in three preset
 * dialogs. Closing runs the base handling first, which closes the window on Positive and raises
 * the base events. It then raises this class's Closed with the button and the view's Value. Adding
 * a handler to Closed replaces any earlier one.
 */
namespace Planet.Controller.Shared.Windows.DialogCheckboxWindow
{
   using System;
   using Planet.Controller.Shared.AdsTools;
   using Planet.Controller.Shared.Windows.DialogWindow;
   using static Planet.Enums.LangResources;
   using Planet.Enums.View;
   using Planet.View;
   using Planet.View.Shared.Windows.DialogCheckboxWindow;

   public class DialogCheckboxWindowController : DialogWindowController, IDialogCheckboxWindowController
   {
      private readonly IDialogCheckboxWindowView _view;

      /// <summary>
      /// Holds at most one handler, because the add accessor below clears it first.
      /// </summary>
      private Action<WindowButtonType, bool> _closed;

      public DialogCheckboxWindowController(IViewStack viewStack, IDialogCheckboxWindowView view, IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
         : base(viewStack, view, modalViewStack, adsToolsController)
      {
         _view = view;
      }

      /// <summary>
      /// Hides the base single-argument Closed. The base event is still raised through
      /// base.ViewOnClosed, so handlers on both events run.
      /// </summary>
      public new event Action<WindowButtonType, bool> Closed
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

      public void ShowChangesRollbackDialog(string ttlValue)
      {
         // The ttlValue is formatted into the rollback message text.
         _view.SetParameters(Messages.ChangesRollback, string.Format(Messages.ChangesRollbackMessage, ttlValue), Messages.NeverShown, ChunkRent.RentChunk, Windows.Cancel);
         ShowView();
      }

      public void ShowModifyRentedChunkRestrictionDialog()
      {
         _view.SetParameters(Messages.RentedChunkTitle, Messages.RentedChunkMessage, Messages.NeverShown, Common.Yes, Common.No);
         ShowView();
      }

      public void ShowSpawnZoneRestrictionDialog()
      {
         _view.SetParameters(ChunkRent.SpawnZoneBuild, Messages.ArrowDescription, Messages.NeverShown, Windows.Ok, Windows.Cancel);
         ShowView();
      }

      protected virtual void OnClosed(WindowButtonType windowButtonType, bool value)
      {
         var handle = _closed;

         if (handle != null)
         {
            handle(windowButtonType, value);
         }
      }

      /// <summary>
      /// The base constructor subscribed ViewOnClosed to the view, and because the method is
      /// virtual, this override is what runs.
      /// </summary>
      protected override void ViewOnClosed(WindowButtonType windowButtonType)
      {
         base.ViewOnClosed(windowButtonType);

         // Value is read after base handling, so on Positive the window is already closed when it
         // is read.
         OnClosed(windowButtonType, _view.Value);
      }
   }
}
