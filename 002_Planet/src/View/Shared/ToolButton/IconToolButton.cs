/*
 * Tool button with an extra icon sprite that can be shown, hidden, or given a new sprite sized to
 * fit the space it had before.
 */
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Model.Inventory;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
    internal class IconToolButton : ToolButton, IIconToolButton
    {
        [Specify("Icon")] 
        private UISprite _iconUISprite;

        public IconToolButton([Resource("Prefabs/View/Shared/IconToolButton")] TestableGameObject obj, IBlockSet blockSet,
                              IDelayedStartLauncher delayedStartLauncher, IAudioController audioController, IThreadController threadController) :
            base(obj, blockSet, delayedStartLauncher, audioController, threadController)
        {
        }

        public void ShowIcon()
        {
            _iconUISprite.enabled = true;
        }

        public void HideIcon()
        {
            _iconUISprite.enabled = false;
        }

        /// <summary>
        /// Reads the size before MakePixelPerfect, uses the native size only for its aspect ratio,
        /// then fits the longer side back to the old size. For example, with an old size of 40x40
        /// and a native size of 20x30, the ratio is 1.5, height becomes 40 and width becomes
        /// (int)26.67 = 26.
        /// </summary>
        public void SetIconSprite(string sprite)
        {
            _iconUISprite.spriteName = sprite;
            
            Vector2 initSpriteScale = _iconUISprite.GetVector2Scale();

            _iconUISprite.MakePixelPerfect();

            float scaleRatio = (float)_iconUISprite.height / _iconUISprite.width;

            if (_iconUISprite.height > _iconUISprite.width)
            {
                _iconUISprite.height = (int)initSpriteScale.y;
                _iconUISprite.width  = (int)(initSpriteScale.y / scaleRatio);
            }
            else
            {
                _iconUISprite.width  = (int)initSpriteScale.x;
                _iconUISprite.height = (int)(initSpriteScale.x * scaleRatio);
            }
        }
    }
}
