/*
 * Gives access to the game's sound clips. Multi-variant sounds are loaded into arrays once in the
 * constructor, and MaterialSounds maps block ids onto those same arrays so a block's footstep or
 * dig sound can be chosen by id. Single clips are not stored; each property read calls Load again.
 * Several block ids share one array, so the dictionary holds seven distinct arrays at most.
 */
using System.Collections.Generic;
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Audio
{
    /// <summary>
    /// The game's sound clips, loaded from Resources/Sounds. Variants of one sound are numbered
    /// from 1 (e.g. Sounds/Stone1..Stone4).
    /// </summary>
    public class Audio : IAudio
    {
        public Audio()
        {
            // Four variants per sound here, so Gravel holds Sounds/Gravel1 to Sounds/Gravel4; a
            // clip missing from Resources leaves a null in its slot rather than throwing.
            Gravel = LoadVariants("Gravel", 4);
            Wood = LoadVariants("Wood", 4);
            Stone = LoadVariants("Stone", 4);
            Grass = LoadVariants("Grass", 4);
            // Glass has three variants, so its array has length 3, and callers picking a random
            // variant must use the array's Length rather than a fixed 4.
            Glass = LoadVariants("Glass", 3);
            StepsWater = LoadVariants("StepsWater", 4);
            // Pain also has three variants; it is not in MaterialSounds and is only reached
            // through its property.
            Pain = LoadVariants("Pain", 3);
            // Blocks missing here sound like gravel (AudioController.DefaultMaterial).
            MaterialSounds = new Dictionary<short, AudioClip[]>
            {
                {BlockFactory.StoneId, Stone}, {BlockFactory.CobbleId, Stone}, {BlockFactory.BedrockId, Stone},
                {BlockFactory.GoldOreId, Stone}, {BlockFactory.IronOreId, Stone}, {BlockFactory.CoalOreId, Stone},
                {BlockFactory.SandStoneId, Stone}, {BlockFactory.BrickBlockId, Stone}, {BlockFactory.StoneBrickId, Stone},
                {BlockFactory.DirtWithGrassId, Grass}, {BlockFactory.LeavesId, Grass}, {BlockFactory.GrassId, Grass},
                {BlockFactory.DirtId, Gravel}, {BlockFactory.SandId, Gravel}, {BlockFactory.GravelId, Gravel},
                {BlockFactory.WoodenPlanksId, Wood}, {BlockFactory.WoodId, Wood}, {BlockFactory.ChestId, Wood},
                {BlockFactory.WorkBenchId, Wood}, {BlockFactory.WoodDoorId, Wood},
                {BlockFactory.GlassId, Glass}, {BlockFactory.GlassPaneId, Glass},
                {BlockFactory.WaterId, StepsWater}, {BlockFactory.StillWaterId, StepsWater}
            };
        }

        /// <summary>
        /// Single clips have no backing field; each read goes through Load, so a missing asset
        /// gives null on every read.
        /// </summary>
        public AudioClip ButtonClick { get { return Load("ButtonClick"); } }
        /// <summary>
        /// Keyed by block id as a short. Ids that share a sound share the same array object, e.g.
        /// StoneId and CobbleId both map to Stone, so changing an element through one key shows
        /// through the other.
        /// </summary>
        public Dictionary<short, AudioClip[]> MaterialSounds { get; private set; }
        public AudioClip PickupBlockDrop { get { return Load("PickupBlockDrop"); } }
        /// <summary>
        /// Variant arrays are set only in the constructor, and the private setters keep outside
        /// code from swapping them, which would leave MaterialSounds pointing at the old arrays.
        /// </summary>
        public AudioClip[] Gravel { get; private set; }
        public AudioClip[] Wood { get; private set; }
        public AudioClip[] Stone { get; private set; }
        public AudioClip[] Grass { get; private set; }
        public AudioClip[] Glass { get; private set; }
        public AudioClip[] StepsWater { get; private set; }
        public AudioClip Gurgle { get { return Load("Gurgle"); } }
        public AudioClip WaterFlow { get { return Load("WaterFlow"); } }
        public AudioClip LavaFlow { get { return Load("LavaFlow"); } }
        public AudioClip PutBlock { get { return Load("PutBlock"); } }
        public AudioClip RemoveBlock { get { return Load("RemoveBlock"); } }
        public AudioClip DoorOpen { get { return Load("DoorOpen"); } }
        public AudioClip DoorClose { get { return Load("DoorClose"); } }
        public AudioClip JumpBegin { get { return Load("JumpBegin"); } }
        public AudioClip JumpEnd { get { return Load("JumpEnd"); } }
        public AudioClip PhotoShoot { get { return Load("PhotoShoot"); } }
        public AudioClip EnemyDying { get { return Load("EnemyDying"); } }
        public AudioClip[] Pain { get; private set; }
        public AudioClip Slash { get { return Load("Slash"); } }
        public AudioClip Notification { get { return Load("Notification"); } }
        public AudioClip Blocker { get { return Load("Blocker"); } }
        public AudioClip Coins { get { return Load("Coins"); } }

        /// <summary>
        /// Resources caches loaded assets, so each read gives the same clip.
        /// </summary>
        private static AudioClip Load(string name)
        {
            // The path is relative to a Resources folder, e.g. Load("Coins") asks for
            // Sounds/Coins; a name with no matching clip gives null.
            return Resources.Load<AudioClip>("Sounds/" + name);
        }

        /// <summary>
        /// Builds the names from 1 to count, e.g. LoadVariants("Glass", 3) loads Sounds/Glass1,
        /// Sounds/Glass2 and Sounds/Glass3 into indices 0, 1 and 2.
        /// </summary>
        private static AudioClip[] LoadVariants(string name, int count)
        {
            // A count of 0 gives an empty array, and a negative count makes the array allocation
            // throw.
            var clips = new AudioClip[count];
            // The suffix is i + 1 because the asset names start at 1 while array indices start at
            // 0.
            for (int i = 0; i < count; i++) clips[i] = Load(name + (i + 1));
            return clips;
        }
    }
}
