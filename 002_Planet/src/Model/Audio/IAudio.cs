/*
 * A read-only set of Unity AudioClips for buttons, blocks, liquids, doors, jumping and combat.
 * Some sounds are single clips, while others, such as Stone or Pain, are arrays of clips for one
 * sound kind.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Planet.Model.Audio {
    public interface IAudio {
        AudioClip ButtonClick { get; }
        /// <summary>
        /// Maps a short key to an array of clips rather than to a single clip.
        /// </summary>
        Dictionary<short, AudioClip[]> MaterialSounds { get; }
        AudioClip PickupBlockDrop { get; }
        AudioClip[] Gravel { get; }
        AudioClip[] Wood { get; }
        AudioClip[] Stone { get; }
        AudioClip[] Grass { get; }
        AudioClip[] Glass { get; }
        AudioClip[] StepsWater { get; }
        AudioClip Gurgle { get; }
        AudioClip WaterFlow { get; }
        AudioClip LavaFlow { get; }
        AudioClip PutBlock { get; }
        AudioClip RemoveBlock { get; }
        AudioClip DoorOpen { get; }
        AudioClip DoorClose { get; }
        AudioClip JumpBegin { get; }
        AudioClip JumpEnd { get; }
        AudioClip PhotoShoot { get; }
        AudioClip EnemyDying { get; }
        AudioClip[] Pain { get; }

        AudioClip Slash { get; }
        AudioClip Notification { get; }
        AudioClip Blocker { get; }
        AudioClip Coins { get; }
    }
}
