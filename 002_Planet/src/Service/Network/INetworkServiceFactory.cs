/*
 * Creates an INetworkService for a given ConnectionType.
 */
using Planet.Enums;

namespace Planet.Service.Network
{
    public interface INetworkServiceFactory
    {
        INetworkService CreateNetworkService(ConnectionType connectionType);
    }
}
