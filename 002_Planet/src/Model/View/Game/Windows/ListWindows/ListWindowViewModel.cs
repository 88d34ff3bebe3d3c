/*
 * Base for list-window view models, which expose items as label and value pairs, a reset, and a
 * per-value validity check.
 */
using System.Collections.Generic;
using Planet.Tools;

namespace Planet.Model.View.Game.Windows.ListWindows
{
    public abstract class ListWindowViewModel : IListWindowViewModel
    {
        public abstract List<Couple<string, object>> Items { get; }

        public abstract void Reset();

        public abstract bool IsValid(object value);
    }
}
