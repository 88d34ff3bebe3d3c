/*
 * Closes the generic drop-down button over ChatButtonType and binds it to the shared drop-down
 * button prefab. It adds no behaviour of its own.
 */
using Planet.Enums.View;
using Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal class ChatButtonTypeDropDownButton : DropDownButton<ChatButtonType>, IChatButtonTypeDropDownButton
    {
        public ChatButtonTypeDropDownButton([Resource("Prefabs/View/Shared/DropDown/DropDownButton")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
