/*
 * Drop-down of rent chunk buttons; all behaviour comes from the generic base.
 */
using Planet.Enums.View;
using Planet.View.Shared.DropDown;
using Uniject;

namespace Planet.View.Game.HUD.TTL.TTLDropDown
{
    internal class TTLDropDown : DropDown<RentChunkButtonType>
    {
        public TTLDropDown(TestableGameObject obj) : base(obj)
        {
        }
    }
}
