/*
 * A registry of potion kinds: each constructor call stores the new potion in a static 32-slot
 * array at its id. The static Hunger and Poison fields register ids 1 and 2 when the class is
 * first used. GetPotion scans that array and returns null for an unregistered id. IsReady decides
 * for which duration values a potion is ready.
 */
using Planet.Enums;

using UnityEngine;

namespace Planet.Tools.Potion
{
    public class Potion
    {
        protected Potion(byte id)
        {
            Id = id;
            PotionTypes[id] = this;
        }

        /// <summary>
        /// This field is declared before Hunger and Poison because static fields initialize in
        /// textual order, and the constructor writes into this array. Ids must be below 32, and a
        /// later potion with the same id replaces the earlier one in its slot.
        /// </summary>
        public static readonly Potion[] PotionTypes = new Potion[32];

        public static Potion Hunger = new Potion(1)
            .SetColor(new Color(0.48f, 0.53f, 0.21f))
            .SetPotionName(LangResources.Potions.Hunger);

        public static Potion Poison = new Potion(2)
            .SetColor(new Color(0.31f, 0.58f, 0.19f))
            .SetPotionName(LangResources.Potions.Poison);

        public byte Id { get; private set; }
        public string Name { get; set; }
        public Color Color { get; set; }

        private Potion SetColor(Color color)
        {
            Color = color;
            return this;
        }
        public static Potion GetPotion(byte id)
        {
            for (int i = 0; i < PotionTypes.Length; ++i)
            {
                if (PotionTypes[i] != null && id == PotionTypes[i].Id)
                    return PotionTypes[i];
            }
            return null;
        }
        private Potion SetPotionName(string name)
        {
            Name = name;
            return this;
        }
        public bool IsReady(int duration, int amplifier)
        {
            if (Id == Poison.Id)
            {
                // Poison is ready when duration is a multiple of 25 >> amplifier. Amplifier 0
                // gives every 25, 1 gives every 12 and 2 gives every 6; from 5 up the shift yields
                // 0, so it is always ready. Hunger is always ready, and any other potion never is.
                var effectiveness = 25 >> amplifier;
                return effectiveness <= 0 || duration % effectiveness == 0;
            }
            return Id == Hunger.Id;
        }
    }
}
