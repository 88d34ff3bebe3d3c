/*
 * Plays audio clips through pooled sound-source views and tracks the sources in use in
 * _soundSources. PlaySoundAudioClip checks the sound options and can defer playback through the
 * delayed-start launcher; PlayAudioClip then takes a source from the pool. One-shot sources go
 * back to the pool after the clip's length, while looped sources stay in the list until
 * StopAudioClip returns them. Pause and resume act globally through AudioListener.pause rather
 * than on the tracked sources.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Pool;
using Planet.View.Audio;
using UnityEngine;

namespace Planet.Service.Audio
{
    public class AudioService : IAudioService
    {
        private readonly GameObjectPool<ISoundSourceView> _audioPool;

        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IOptions _options;

        /// <summary>
        /// Holds the sources currently in use. Lookups match by clip name, so two clips with the
        /// same name count as the same sound.
        /// </summary>
        private readonly List<ISoundSourceView> _soundSources = new List<ISoundSourceView>();

        public AudioService(IOptions options, IDelayedStartLauncher delayedStartLauncher,
                            IGameObjectPoolFactory poolFactory)
        {
            _options = options;
            _delayedStartLauncher = delayedStartLauncher;
            _audioPool = poolFactory.CreateSoundSourcePool();
        }

        public bool IsPlaying(AudioClip clip)
        {
            // Checks only whether a source with a clip of this name is tracked, not whether that
            // source is playing right now.
            return _soundSources.Find(c => c.Source.clip.name == clip.name) != null;
        }

        private void PlayAudioClip(AudioClip clip, Vector3 position, bool isLoop = false,
                                   float volume = 1f, float pitch = 1f)
        {
            ISoundSourceView soundSource = _soundSources.Find(r => r.Source.clip.name == clip.name);
            // A looped clip that is already tracked is not started twice. A one-shot clip always
            // gets a new source, so one-shots of the same clip can overlap.
            if (soundSource == null || !isLoop)
            {
                ISoundSourceView source = _audioPool.Get();
                source.Play(clip, isLoop, volume, pitch);
                source.SetLocalPosition(position);
                _soundSources.Add(source);
                if (!isLoop)
                {
                    // The release time is the clip length in milliseconds; for example, a 1.5 s
                    // clip goes back to the pool after 1500 ms.
                    _delayedStartLauncher.PerformAction(() =>
                        {
                            _soundSources.Remove(source);
                            _audioPool.Put(source);
                        }, (int) (clip.length * 1000), true);
                }
            }
            else if (!soundSource.Source.isPlaying)
            {
                // A tracked looped source that has stopped, for example after StopSounds, is
                // restarted in place instead of taking a new one from the pool.
                soundSource.Source.Play();
            }
        }

        /// <summary>
        /// Play audio clip and return clip length
        /// </summary>
        public float PlaySoundAudioClip(AudioClip clip, Vector3 position = default(Vector3), bool isLoop = false,
                                        float delay = 0, float pitch = 1f)
        {
            // Volume is read at request time, so a delayed play uses the volume that was set when
            // it was requested.
            float volume = _options.SoundVolume;
            if (!_options.IsSoundEnabled || clip == null)
            {
                // Returns 0 when sound is off or the clip is null, and nothing is queued.
                return 0;
            }

            if (delay > 0)
            {
                _delayedStartLauncher.PerformAction(() =>
                    {
                        PlayAudioClip(clip, position, isLoop, volume, pitch);
                    }, (int) (delay * 1000), true);
            }
            else
            {
                PlayAudioClip(clip, position, isLoop, volume, pitch);
            }

            // The length is returned even when playback is deferred by delay.
            return clip.length;
        }

        public void PlaySounds()
        {
            // Restarts every tracked source from its clip's start, including one-shots still
            // waiting for their release.
            for (int i = 0; i < _soundSources.Count; i++)
            {
                _soundSources[i].Source.Play();
            }
        }

        public void PauseSounds()
        {
            AudioListener.pause = true;
        }

        public void ResumeSounds()
        {
            AudioListener.pause = false;
        }

        public void StopAudioClip(AudioClip clip)
        {
            ISoundSourceView soundSource = _soundSources.Find(r => r.Source.clip.name == clip.name);
            if (soundSource == null)
            {
                return;
            }
            // The entry leaves the list before it goes back to the pool, so IsPlaying stops
            // reporting it at once.
            _soundSources.Remove(soundSource);
            _audioPool.Put((SoundSourceView)soundSource);
        }

        public void StopSounds()
        {
            // Stops the sources but keeps them in the list, so PlaySounds or a new looped request
            // can start them again.
            for (int i = 0; i < _soundSources.Count; i++)
            {
                _soundSources[i].Source.Stop();
            }
        }
    }
}
