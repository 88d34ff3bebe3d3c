/*
 * Closes IDropDownItem over string and declares no members of its own at all.
 */
namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IStringDropDownItem : IDropDownItem<string>
    {
    }
}
