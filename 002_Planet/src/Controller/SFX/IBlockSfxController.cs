/*
 * Block effects contract: selection and digging take world-space rays, and crash particles take a
 * position, a block, a metadata byte and a light level.
 */
namespace Planet.Controller.SFX
{
    using Planet.Model.Map.Block;
    using UnityEngine;

    public interface IBlockSfxController
    {
        void Select(bool state, Ray worldRay);

        void DigStart(Ray worldRay);

        /// <summary>
        /// The ray is nullable and null by default.
        /// </summary>
        void DigStop(Ray? ray = null);

        void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight);

        void ItemOnHitTargetBlock(Vector3 eyePosition);
    }
}
