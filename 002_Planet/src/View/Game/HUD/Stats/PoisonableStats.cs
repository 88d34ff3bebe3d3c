/*
 * Extends the stats row with highlighted and poisoned variants of the full and half sprites.
 */
using Uniject;

namespace Planet.View.Game.HUD.Stats
{
    public abstract class PoisonableStats : StatsView, IPoisonableStatsBase
    {
        protected bool IsPoisoned;

        protected PoisonableStats(TestableGameObject obj, string spritePrefix) : base(obj, spritePrefix)
        {
        }

        /// <summary>
        /// A null isPoisoned keeps the last poison state. Example: prefix "life", highlighted and
        /// poisoned gives "life-full-hl-poisoned", while the empty sprite never takes suffixes.
        /// </summary>
        public void SetValue(int val, bool highLighted, bool? isPoisoned = null)
        {
            if (isPoisoned != null)
            {
                IsPoisoned = (bool)isPoisoned;
            }
            var full = SpritePrefix + "-full";
            var half = SpritePrefix + "-half";
            if (highLighted)
            {
                full += "-hl";
                half += "-hl";
            }
            if (IsPoisoned)
            {
                full += "-poisoned";
                half += "-poisoned";
            }
            SetValue(val, full, half, SpritePrefix + "-empty");
        }
    }
}
