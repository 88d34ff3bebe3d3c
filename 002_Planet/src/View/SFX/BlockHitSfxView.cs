/*
 * Emits small hit particles and plays a hit sound while digging. DigStart, and Select when state
 * is true, store the aim ray; DigStop clears it and stops the particles. Each ItemOnHitTargetBlock
 * casts the stored ray again to find the struck block, skips empty or stub blocks and plays that
 * block's hit sound. It then works out a light level and emits three particles at the block
 * centre, facing lookAt. With no stored ray, a hit does nothing.
 */
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.View.SFX
{
	public class BlockHitSfxView : TestableComponent, IBlockHitSfxView
	{
		private const float SmallParticle = 0.0125f;
		private readonly IAudioController _audioController;
		private readonly IBlockSet _blockSet;

		private readonly IEnvironmentController _environmentController;
		private readonly IMap _map;
		private readonly IRayBoxCollisionService _rayBoxCollisionService;
		private Ray? _lastHitRay;

		[Specify("")]
		private ParticleSystem _particleSystem;

		[Specify("")]
		private Renderer _renderer;

		public BlockHitSfxView([Resource("Prefabs/Map/BlockHit")] TestableGameObject obj, IMap map, IRayBoxCollisionService rayBoxCollisionService,
			IEnvironmentController environmentController, IBlockSet blockSet, IAudioController audioController)
			: base(obj)
		{
			_environmentController = environmentController;
			_blockSet = blockSet;
			_audioController = audioController;

			_map = map;
			_rayBoxCollisionService = rayBoxCollisionService;
		}

		public void DigStart(Ray worldRay)
		{
			_lastHitRay = worldRay;
		}

		public void DigStop(Ray? ray)
		{
			_lastHitRay = null;
			_particleSystem.Stop();
		}

		public void ItemOnHitTargetBlock(Vector3 lookAt)
		{
			if (_lastHitRay != null)
			{
				// A miss ends the hit silently, with no sound and no particles.
				Vector3i? targetBlockPos = _rayBoxCollisionService.Raycast(true, _lastHitRay.Value);

				if (targetBlockPos == null)
					return;

				BlockData blockData = _map.GetBlockData(targetBlockPos.Value);
				// The block definition is fetched before the empty check because the lighting and
				// texture steps below need it.
				Block targetBlock = _blockSet[blockData.Id];

				if (blockData.IsEmpty || blockData.IsStub)
					return;

				_audioController.PlayHit(blockData.Id);

				var alphaBlockCoord = (Vector3i?) _rayBoxCollisionService.Raycast(false, _lastHitRay.Value);
				// Full brightness is the fallback when the second raycast finds nothing.
				var particlesLight = 1f;

				// Transparent blocks are lit from their own cell; otherwise light is read at the
				// cell returned by the second raycast.
				if (alphaBlockCoord != null)
					particlesLight =
						_environmentController.GetBlockIllumination(
							(targetBlock.IsTransparent) ? targetBlockPos.Value : (Vector3i) alphaBlockCoord);

				Logger.Log(Logger.LogComponents.Blocks, "DigDirection: " + _lastHitRay.Value + "; alphaBlockCoord: " +
					alphaBlockCoord + "; particlesLight: " + particlesLight);

				// Smaller tile scale than the crash effect, so hit particles show a finer part of
				// the block face.
				_renderer.sharedMaterial.mainTextureOffset = targetBlock.GetCrashParticleFace(blockData.Metadata);
				_renderer.sharedMaterial.mainTextureScale = new Vector2(SmallParticle, SmallParticle);

				Obj.Transform.LookAt(lookAt);
				// Block origin plus a block-specific offset that depends on metadata, placing
				// particles at the visual centre.
				Obj.Transform.Position = Vector3i.Map2UnityPosition(targetBlockPos.Value) +
					targetBlock.GetCenterOffset(blockData.Metadata, _map, targetBlockPos.Value);
				_particleSystem.startColor = new Color(particlesLight, particlesLight, particlesLight);

				_particleSystem.Emit(3);
			}
		}

		public void Select(bool state, Ray worldRay)
		{
			if (state)
				_lastHitRay = worldRay;
		}
	}
}
