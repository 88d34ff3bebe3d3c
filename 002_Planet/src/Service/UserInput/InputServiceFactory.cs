/*
 * Resolves a keyboard input service from the Ninject kernel on each call; the instance lifetime
 * follows the kernel's binding.
 */
using Ninject;

namespace Planet.Service.UserInput
{
    class InputServiceFactory : IInputServiceFactory
    {
        readonly IKernel _kernel;

        public InputServiceFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public IKeyboardInputService CreateKeyboardInputService()
        {
            return _kernel.Get<IKeyboardInputService>();
        }
    }
}
