/*
 * Switches between the menu and game audio listeners, with the game listener passed in through
 * SetGameAudioListener.
 */
using UnityEngine;

namespace Planet.Service.Audio
{
    public interface IAudioListenerService
    {
        void SwitchToMenuListener();
        void SwitchToGameListener();
        void SetGameAudioListener(AudioListener audioListener);
    }
}
