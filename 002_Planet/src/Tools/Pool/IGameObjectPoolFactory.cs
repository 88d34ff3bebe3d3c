/*
 * Creates two object pools, one for sound sources and one for soul effects.
 */
using Planet.View.Audio;
using Planet.View.SFX;

namespace Planet.Tools.Pool
{
    public interface IGameObjectPoolFactory
    {
        GameObjectPool<ISoundSourceView> CreateSoundSourcePool();
        GameObjectPool<ISoulFxView> CreateSoulFxPool();
    }
}
