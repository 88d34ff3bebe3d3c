/*
 * Builds a single Ninject kernel from four modules on the first get() call and returns it
 * afterwards. That first call also creates a LevelLoadListener object that persists across scene
 * loads.
 */
using Ninject;
using UnityEngine;
using Uniject.Impl;

namespace Planet
{
    public class ApplicationInjector
    {
        private static IKernel kernel;

        public static object levelScope = new object();

        public static IKernel get()
        {
            if (kernel == null)
            {
                kernel = new StandardKernel(
                    new UnityNinjectSettings(),
                    new UnityModule(),
                    new LateBoundModule(),
                    new PlanetModule());

                GameObject levelLoadListener = new GameObject();
                // DontDestroyOnLoad keeps the listener alive across scene changes. It sits inside
                // the null check, so it is created only once per kernel.
                MonoBehaviour.DontDestroyOnLoad(levelLoadListener);
                levelLoadListener.name = "LevelLoadListener";
                levelLoadListener.AddComponent<LevelLoadListener>();
            }

            return kernel;
        }

        static object scoper(Ninject.Activation.IContext context)
        {
            return levelScope;
        }
    }
}
