/*
 * Plays a one-shot burst of block-break particles. Stub blocks are skipped; otherwise the particle
 * material is pointed at the block's crash-face texture tile and tinted grey by the light level.
 * Old particles are cleared, the effect moves to the given position, and seven particles are
 * emitted.
 */
using Planet.Model.Map.Block;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
	public class BlockCrashSfxView : TestableComponent, IBlockCrashSfxView
	{
		private const float LargeParticle = 0.0225f;

		[Specify]
		private ParticleSystem _particleSystem;

		[Specify]
		private Renderer _renderer;

		public BlockCrashSfxView([Resource("Prefabs/Map/BlockCrash")] TestableGameObject obj) : base(obj)
		{
		}

		public void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight)
		{
			if (targetBlock.IsStub)
				return;

			// sharedMaterial is edited in place, so every renderer using this material sees the
			// new tile.
			_renderer.sharedMaterial.mainTextureOffset = targetBlock.GetCrashParticleFace(metaData);
			_renderer.sharedMaterial.mainTextureScale = new Vector2(LargeParticle, LargeParticle);

			_particleSystem.startColor = new Color(particlesLight, particlesLight, particlesLight);

			_particleSystem.Clear();
			Obj.Transform.Position = pos;
			_particleSystem.Emit(7);
		}
	}
}
