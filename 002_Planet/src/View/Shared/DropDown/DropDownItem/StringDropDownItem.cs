/*
 * A drop-down item whose model is a plain string, built from the shared drop-down item prefab with
 * no added behaviour.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal class StringDropDownItem : DropDownItem<string>, IStringDropDownItem
    {
        public StringDropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
