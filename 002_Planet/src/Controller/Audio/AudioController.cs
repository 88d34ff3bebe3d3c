/*
 * Turns game events into sound playback. Each public method picks a clip or clip array from the
 * injected IAudio model and hands it to IAudioService, mostly at the origin, while the enemy-dying
 * and slash sounds take a caller position. Block sounds for appearing, hits and steps go through
 * PlayMaterialRandomSound, which maps a block id to that material's clip array and plays one
 * random clip at a given speed. The water and lava flow clips are started with an extra true flag
 * and ended by the matching Stop methods.
 */
using Planet.Tools;
using Planet.Model.Audio;
using Planet.Model.Options;
using Planet.Service.Audio;
using UnityEngine;

namespace Planet.Controller.Audio
{
	public class AudioController : IAudioController
	{
		/// <summary>
		/// Fallback key into MaterialSounds when a block id has no entry of its own; if this key is
		/// missing too, nothing plays.
		/// </summary>
		private const byte DefaultMaterial = 13;

		private readonly IAudio _audio;
		private readonly IAudioService _audioService;
		private readonly IOptions _options;

		public AudioController(IAudioService audioService, IAudio audio, IOptions options)
		{
			_audioService = audioService;
			_audio = audio;
			_options = options;
		}

		public void PlayAppeared(byte blockId)
		{
			PlayMaterialRandomSound(blockId, 1.0f, 1.0f);
		}

		public void PlayButtonClick()
		{
			_audioService.PlaySoundAudioClip(_audio.ButtonClick, Vector3.zero);
		}

		public void PlayDoorClose()
		{
			_audioService.PlaySoundAudioClip(_audio.DoorClose, Vector3.zero);
		}

		public void PlayDoorOpen()
		{
			_audioService.PlaySoundAudioClip(_audio.DoorOpen, Vector3.zero);
		}

		public void PlayEnemyDying(Vector3 position = default(Vector3))
		{
			_audioService.PlaySoundAudioClip(_audio.EnemyDying, position);
		}

		public void PlayGrounded()
		{
			_audioService.PlaySoundAudioClip(_audio.JumpEnd, Vector3.zero);
		}

		public void PlayGurgleWater()
		{
			_audioService.PlaySoundAudioClip(_audio.Gurgle, Vector3.zero);
		}

		public void PlayHit(byte blockId)
		{
			// Hits play the material sound at 0.65 speed, slower than steps and appearances, which
			// use 1.0.
			PlayMaterialRandomSound(blockId, 0.2f * _options.SoundVolume, 0.65f);
		}

		public void PlayJump()
		{
			_audioService.PlaySoundAudioClip(_audio.JumpBegin, Vector3.zero);
		}

		public void PlayLavaFlow()
		{
			_audioService.PlaySoundAudioClip(_audio.LavaFlow, Vector3.zero, true);
		}

		public void PlayPain()
		{
			_audioService.PlaySoundAudioClip(GetRandomSound(_audio.Pain), Vector3.zero);
		}

		public void PlayPhotoShoot()
		{
			_audioService.PlaySoundAudioClip(_audio.PhotoShoot, Vector3.zero);
		}

		public void PlayPickup()
		{
			_audioService.PlaySoundAudioClip(_audio.PickupBlockDrop, Vector3.zero);
		}

		public void PlayPutBlock()
		{
			_audioService.PlaySoundAudioClip(_audio.PutBlock, Vector3.zero);
		}

		public void PlayRemoveBlock()
		{
			_audioService.PlaySoundAudioClip(_audio.RemoveBlock, Vector3.zero);
		}

		public void PlaySlash(Vector3 position = default(Vector3))
		{
			_audioService.PlaySoundAudioClip(_audio.Slash, position);
		}

		public void PlayStep(byte blockId)
		{
			PlayMaterialRandomSound(blockId, 0.2f * _options.SoundVolume, 1.0f);
		}

		public void PlayWaterFlow()
		{
			_audioService.PlaySoundAudioClip(_audio.WaterFlow, Vector3.zero, true);
		}

		public void StopLavaFlow()
		{
			_audioService.StopAudioClip(_audio.LavaFlow);
		}

		public void StopWaterFlow()
		{
			_audioService.StopAudioClip(_audio.WaterFlow);
		}

		public void PlayNotification()
		{
			_audioService.PlaySoundAudioClip(_audio.Notification, Vector3.zero);
		}

		public void PlayWarning()
		{
			_audioService.PlaySoundAudioClip(_audio.Blocker, Vector3.zero);
		}

		public void PlayCoins()
		{
			_audioService.PlaySoundAudioClip(_audio.Coins, Vector3.zero);
		}

		/// <summary>
		/// Example: block id 200 with no entry, while key 13 exists, plays a random clip from
		/// material 13's array. A block id that is present but whose array is null plays nothing.
		/// The chosen clip is always played at the origin with the given speed.
		/// </summary>
		private void PlayMaterialRandomSound(byte material, float volume, float speed)
		{
			if (!_audio.MaterialSounds.ContainsKey(material))
				if (_audio.MaterialSounds.ContainsKey(DefaultMaterial))
					material = DefaultMaterial;
				else
					return;
			AudioClip[] sounds;
			if ((sounds = _audio.MaterialSounds[material]) != null)
				_audioService.PlaySoundAudioClip(GetRandomSound(sounds), Vector3.zero, false, 0, speed);
		}

		/// <summary>
		/// Returns null for a null or empty array, so PlayPain hands null to the service when there
		/// are no pain clips.
		/// </summary>
		private AudioClip GetRandomSound(AudioClip[] sounds)
		{
			if (sounds == null || sounds.Length == 0)
				return null;

			return Tools.Tools.GetRandomItem(sounds);
		}
	}
}
