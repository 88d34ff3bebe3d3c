/*
 * Base for list windows: string-object pairs as items, a Reset call and an IsValid check on a
 * value.
 */
using System.Collections.Generic;

using Planet.Tools;

namespace Planet.Model.View.Game.Windows.ListWindows
{
    public interface IListWindowViewModel
    {
        List<Couple<string, object>> Items { get; }

        void Reset();

        bool IsValid(object value);
    }
}
