/*
 * Binds the generic drop-down button over RentChunkButtonType to the shared drop-down button
 * prefab, without adding any behaviour of its own.
 */
using Planet.Enums.View;
using Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal class RentChunkButtonTypeDropDownButton : DropDownButton<RentChunkButtonType>, IRentChunkButtonTypeDropDownButton
    {
        public RentChunkButtonTypeDropDownButton([Resource("Prefabs/View/Shared/DropDown/DropDownButton")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
