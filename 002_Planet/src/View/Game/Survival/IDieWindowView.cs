/*
 * Empty subtype of IDialogWindowView from the shared dialog window namespace, nothing more.
 */
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Game.Survival
{
    public interface IDieWindowView : IDialogWindowView
    {
    }
}
