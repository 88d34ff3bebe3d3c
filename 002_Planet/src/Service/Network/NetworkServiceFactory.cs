/*
 * Resolves a network service from the Ninject kernel using the connection type's name as the
 * binding name. Each ConnectionType value therefore needs a matching named INetworkService
 * binding.
 */
using Planet.Controller;
using Planet.Enums;
using Ninject;

namespace Planet.Service.Network
{
    public class NetworkServiceFactory : INetworkServiceFactory
    {
        private readonly IKernel _kernel;

        public NetworkServiceFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        #region INetworkServiceFactory implementation

        public INetworkService CreateNetworkService(ConnectionType connectionType)
        {
            return _kernel.Get<INetworkService>(connectionType.ToString());
        }

        #endregion
    }
}
