/*
 * Plays, stops, pauses and resumes sound clips; PlaySoundAudioClip defaults to position (0,0,0),
 * no loop, zero delay and pitch 1, and returns a float.
 */
using UnityEngine;

namespace Planet.Service.Audio
{
    public interface IAudioService
    {
        bool IsPlaying(AudioClip clip);
        void PauseSounds();
        float PlaySoundAudioClip(AudioClip clip, Vector3 position = default(Vector3), bool isLoop = false, float delay = 0, float pitch = 1f);
        void PlaySounds();
        void ResumeSounds();
        void StopAudioClip(AudioClip clip);
        void StopSounds();
    }
}
