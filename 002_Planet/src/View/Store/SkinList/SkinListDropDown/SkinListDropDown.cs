/*
 * A drop-down of store items whose header shows an item's sprite and name. The arrow is flipped
 * vertically whenever the drop-down state is set to true.
 */
using Planet.Model.Store;
using Planet.View.Shared.DropDown;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.SkinList.SkinListDropDown
{
    internal class SkinListDropDown : DropDown<IExchangeStoreItem>
    {
        [Specify("Arrow")]
        private UISprite _arrowSprite;

        public SkinListDropDown(TestableGameObject obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Passes the item's sprite and name to the base drop-down.
        /// </summary>
        public void Update(IExchangeStoreItem model)
        {
            Update(model, model.Sprite, model.Name);
        }

        protected override void SetDropDownState(bool value)
        {
            base.SetDropDownState(value);
            // True flips the arrow vertically and false restores it.
            _arrowSprite.flip = value ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }
    }
}
