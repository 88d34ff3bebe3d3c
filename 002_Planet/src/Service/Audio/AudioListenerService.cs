/*
 * Switches audio between a menu AudioListener and a game AudioListener by enabling one and
 * disabling the other.
 */
using Planet.Tools;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.Audio
{
    public class AudioListenerService : TestableComponent, IAudioListenerService
    {
        [Specify("")] private AudioListener _menuAudioListener;

        private AudioListener _gameAudioListener;

        public AudioListenerService([Specify("Scripts")] TestableGameObject obj) : base(obj)
        {
        }

        /// <summary>
        /// SetGameAudioListener must be called first. Otherwise _gameAudioListener is null and this
        /// throws before the menu listener is enabled.
        /// </summary>
        public void SwitchToMenuListener()
        {
            _gameAudioListener.enabled = false;
            _menuAudioListener.enabled = true;
        }

        public void SwitchToGameListener()
        {
            _menuAudioListener.enabled = false;
            _gameAudioListener.enabled = true;
        }

        /// <summary>
        /// Only stores the reference; the listener's enabled state stays as it is until one of the
        /// switch methods runs.
        /// </summary>
        public void SetGameAudioListener(AudioListener audioListener)
        {
            _gameAudioListener = audioListener;
        }
    }
}
