/*
 * Sound playback contract for game events. Block sounds take a byte block id or material, and
 * positional sounds take an optional world position.
 */
using UnityEngine;

namespace Planet.Controller.Audio
{
	public interface IAudioController 
	{
		void StopWaterFlow();
		void StopLavaFlow();

		void PlayAppeared(byte material);
		void PlayButtonClick();
		void PlayGrounded();
		void PlayHit(byte blockId);
		void PlayJump();
		void PlayPickup();
		void PlayStep(byte blockId);
		void PlayPutBlock();
		void PlayRemoveBlock();
		/// <summary>
		/// When the position is omitted it is default(Vector3), the zero vector, as it is for
		/// PlaySlash.
		/// </summary>
		void PlayEnemyDying(Vector3 position = default(Vector3));
		void PlayDoorOpen();
		void PlayGurgleWater();
		void PlayWaterFlow();
		void PlayLavaFlow();
		void PlayDoorClose();
		void PlayPain();
		void PlayPhotoShoot();
		void PlaySlash(Vector3 position = default(Vector3));
		void PlayNotification();
		void PlayWarning();
		void PlayCoins();
	}
}
