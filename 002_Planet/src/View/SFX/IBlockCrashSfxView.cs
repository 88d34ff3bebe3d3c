/*
 * Plays crash particles for a block at a position, given its metadata byte and a light level.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.View.SFX
{
    public interface IBlockCrashSfxView
    {
        void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight);
    }
}
