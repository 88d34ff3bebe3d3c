/*
 * Pooled wrapper around the AudioSource on the sound prefab. Play configures the source and starts
 * the clip, and putting the object back in the pool stops it.
 */
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Audio
{
	public class SoundSourceView : TestableComponent, IPoolable, ISoundSourceView
	{
		private AudioSource _source;
		/// <summary>
		/// Looked up on first access and cached, so later calls reuse the same component.
		/// </summary>
		public AudioSource Source { get { return _source ?? (_source = ((UnityGameObject)Obj).obj.GetComponent<AudioSource>()); } }

		public SoundSourceView([Resource("Prefabs/SoundSource", ScenePath = "AudioPoolContainer")] TestableGameObject obj)
			: base(obj)
		{
		}

		public void OnGetFromPool()
		{
			
		}

		public float Play(AudioClip clip, bool isLoop = false, float volume = 1.0f, float pitch = 1.0f)
		{
			Source.volume = volume;
			Source.loop = isLoop;
			Source.pitch = pitch;
			Source.clip = clip;
			Source.Play();

			// The clip length in seconds is returned as is, with no adjustment for pitch or
			// looping.
			return clip.length;
		}

		public void OnPutToPool()
		{
			Source.Stop();
		}
	}
}
