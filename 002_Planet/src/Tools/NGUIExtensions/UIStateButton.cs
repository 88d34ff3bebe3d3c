/*
 * Icon button that shows either Icon or IconActive according to Active; both sprites must be
 * assigned.
 */
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    public class UIStateButton : UIIconButton
    {
        private bool _active = false;

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                Icon.enabled = !value;
                IconActive.enabled = value;
            }
        }

        public UISprite IconActive;

        protected override void StartInternal()
        {
            base.StartInternal();

            // Hides the active icon at start unless Active was set to true earlier; Icon is left
            // as it is.
            if (!_active)
            {
                IconActive.enabled = false;
            }
        }
    }
}
