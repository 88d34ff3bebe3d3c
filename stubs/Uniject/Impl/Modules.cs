// Stand-in for the Uniject fork: the kernel settings and modules that ApplicationInjector loads.
using Ninject;
using Ninject.Modules;
using UnityEngine;

namespace Uniject.Impl
{
    public class UnityNinjectSettings : NinjectSettings
    {
        public UnityNinjectSettings()
        {
            // No extension assemblies are scanned for in the player's folder.
            LoadExtensions = false;
        }
    }

    /// <summary>Binds TestableGameObject parameters to scene objects (see Specifier.For).</summary>
    public class UnityModule : NinjectModule
    {
        /// <summary>The kernel that builds TestableComponents named by [Specify] members.</summary>
        internal static IKernel CurrentKernel;

        public override void Load()
        {
            CurrentKernel = Kernel;
            Bind<TestableGameObject>().ToMethod(context => new UnityGameObject(Specifier.For(context.Request.Target)));
        }
    }

    /// <summary>Bindings whose type is only known at request time: IFactory&lt;T&gt; and [Resource] assets.</summary>
    public class LateBoundModule : NinjectModule
    {
        public override void Load()
        {
            Bind(typeof(IFactory<>)).To(typeof(Factory<>));
            Bind<Font>().ToProvider<ResourceProvider<Font>>().WhenTargetHas<Resource>();
            Bind<Material>().ToProvider<ResourceProvider<Material>>().WhenTargetHas<Resource>();
        }
    }

    /// <summary>The asset at the target's [Resource] path, loaded as T.</summary>
    public class ResourceProvider<T> : Ninject.Activation.Provider<T> where T : Object
    {
        protected override T CreateInstance(Ninject.Activation.IContext context)
        {
            Resource r = (Resource) context.Request.Target.GetCustomAttributes(typeof(Resource), true)[0];
            return Resources.Load<T>(r.Path);
        }
    }

    /// <summary>Kept alive across level loads by ApplicationInjector; nothing in the game listens to it.</summary>
    public class LevelLoadListener : MonoBehaviour
    {
    }
}
