/*
 * Hands out the sky controllers for clouds, sun, stars, moon and sky camera by resolving each
 * interface from the Ninject kernel. Whether a call returns a fresh controller or a shared one
 * depends on the kernel's bindings.
 */
namespace Planet.Model.Environment
{
    using Ninject;
    using Planet.Controller.Environment;
    using Planet.Tools;

    public class EnvironmentControllersFactory : IEnvironmentControllersFactory
    {
        private readonly IKernel _kernel;

        public EnvironmentControllersFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public ICloudsController CreateCloudsController()
        {
            return _kernel.Get<ICloudsController>();
        }

        public ISunController CreateSunController()
        {
            return _kernel.Get<ISunController>();
        }

        public IStarsController CreateStarsController()
        {
            return _kernel.Get<IStarsController>();
        }

        public IMoonController CreateMoonController()
        {
            return _kernel.Get<IMoonController>();
        }

        public ISkyCameraController CreateSkyCameraController()
        {
            return _kernel.Get<ISkyCameraController>();
        }
    }
}
