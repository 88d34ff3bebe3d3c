/*
 * Passes block effects straight through to two views, with no state of its own. Hit, selection and
 * digging go to the hit effect view, and break particles go to the crash effect view.
 */
using Planet.Model.Map.Block;
using Planet.View.SFX;
using UnityEngine;

namespace Planet.Controller.SFX
{
    public class BlockSfxController : IBlockSfxController
    {
        private readonly IBlockCrashSfxView _crashSfxView;
        private readonly IBlockHitSfxView _hitSfxView;

        public BlockSfxController(IBlockCrashSfxView crashSfxView, IBlockHitSfxView hitSfxView)
        {
            _crashSfxView = crashSfxView;
            _hitSfxView = hitSfxView;
        }

        public void ItemOnHitTargetBlock(Vector3 eyePosition)
        {
            _hitSfxView.ItemOnHitTargetBlock(eyePosition);
        }

        public void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight)
        {
            _crashSfxView.ShowCrashParticles(pos, targetBlock, metaData, particlesLight);
        }

        public void Select(bool state, Ray worldRay)
        {
            _hitSfxView.Select(state, worldRay);
        }

        public void DigStart(Ray worldRay)
        {
            _hitSfxView.DigStart(worldRay);
        }

        public void DigStop(Ray? ray)
        {
            // The ray may be null and is passed on unchanged.
            _hitSfxView.DigStop(ray);
        }
    }
}
