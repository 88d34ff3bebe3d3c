/*
 * Closes IDropDownButton over RentChunkButtonType and declares nothing beyond that generic base
 * type.
 */
using Planet.Enums.View;
using Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IRentChunkButtonTypeDropDownButton : IDropDownButton<RentChunkButtonType>
    {
    }
}
