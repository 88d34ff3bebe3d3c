/*
 * Shows a value in half-steps as a row of ten sprites, each drawn as full, half or empty. The
 * constructor puts child sprites into Sprites by their numeric names. SetScale fits the sprites
 * and the widget to a given width. SetValue chooses sprite names from SpritePrefix.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats
{
    public abstract class StatsView : View, IStatsViewBase
    {
        protected const int DistanceFromHotbar = 6;

        [Specify]
        private UIWidget _widget;
        [Specify]
        private UISprite[] _sprites;

        /// <summary>
        /// The second argument becomes SpritePrefix.
        /// </summary>
        protected StatsView(TestableGameObject obj, string armor)
            : base(obj)
        {
            SpritePrefix = armor;
            Sprites = new UISprite[10];
            // Sprites whose name is not an integer are skipped. Names must lie in 0–9 and fill
            // every slot, because the other methods index all ten.
            foreach (var sprite in _sprites)
            {
                int index;
                if (int.TryParse(sprite.name, out index))
                {
                    Sprites[index] = sprite;
                }
            }
            // Any change to the inner widget invalidates the widget.
            _widget.onChange += () => Widget.Invalidate(true);
        }

        protected string SpritePrefix
        {
            get;
            set;
        }

        protected UISprite[] Sprites
        {
            get;
            set;
        }

        public UISprite FirstSprite
        {
            get
            {
                return Sprites[0];
            }
        }

        public UIWidget Widget
        {
            get { return _widget; }
        }

        public int CurrentValue
        {
            get;
            protected set;
        }

        public virtual void SetScale(int freeSize)
        {
            // One pixel of gap is left between neighbours. Example: freeSize 209 gives size (209 -
            // 9) / 10 = 20.
            int size = (freeSize - (Sprites.Length - 1)) / Sprites.Length;
            float hSize = size * 0.5f;
            for (int i = 0; i < Sprites.Length; i++)
            {
                UISprite sprite = Sprites[i];
                sprite.height = sprite.width = size;
                // Centres are spaced size plus 1 apart. Example: sprite 9 sits at 9.5 × 20 + 9 =
                // 199, so the width is ceil(199 + 10) = 209.
                sprite.transform.localPosition = new Vector2((i + 0.5f)*size + i, hSize);
            }
            _widget.height = size;
            _widget.width = Mathf.CeilToInt(Sprites[Sprites.Length - 1].transform.localPosition.x + hSize);
        }

        public virtual void SetValue(int val)
        {
            SetValue(val, SpritePrefix + "-full", SpritePrefix + "-half", SpritePrefix + "-empty");
        }

        protected void SetValue(int val, string fullName, string halfName, string emptyName)
        {
            CurrentValue = val;
            // CurrentValue keeps the unclamped value, while the drawing is clamped to 0–20.
            // Example: 7 gives three full sprites, one half sprite and six empty ones.
            val = Mathf.Clamp(val, 0, Sprites.Length * 2);
            int i = 0;
            for (; i < val >> 1; i++)
            {
                Sprites[i].spriteName = fullName;
            }
            if (val % 2 != 0)
            {
                Sprites[i++].spriteName = halfName;
            }
            for (; i < Sprites.Length; i++)
            {
                Sprites[i].spriteName = emptyName;
            }
        }
    }
}
