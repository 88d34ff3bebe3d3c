/*
 * Poolable AudioSource wrapper; Play defaults to no loop, volume 1 and pitch 1, and returns a
 * float.
 */
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;

namespace Planet.View.Audio
{
    public interface ISoundSourceView : ITestableComponent, IPoolable
    {
        AudioSource Source { get; }

        float Play(AudioClip clip, bool isLoop = false, float volume = 1.0f, float pitch = 1.0f);
    }
}
