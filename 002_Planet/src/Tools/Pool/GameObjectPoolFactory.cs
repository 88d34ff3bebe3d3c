/*
 * Builds two component pools from one shared Ninject kernel. Soul effect views start empty and
 * sound source views start with three prebuilt instances, and both cache at most ten idle items.
 */
using Ninject;
using Ninject.Parameters;
using Planet.View.Audio;
using Planet.View.SFX;

namespace Planet.Tools.Pool
{
    public class GameObjectPoolFactory : IGameObjectPoolFactory
    {
        private readonly IKernel _kernel;

        public GameObjectPoolFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public GameObjectPool<ISoulFxView> CreateSoulFxPool()
        {
            return new GameObjectPool<ISoulFxView>(_kernel, 0, 10);
        }

        public GameObjectPool<ISoundSourceView> CreateSoundSourcePool()
        {
            return new GameObjectPool<ISoundSourceView>(_kernel, 3, 10);
        }
    }
}
