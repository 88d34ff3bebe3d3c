/*
 * Ping controller contract: InitializeNetworkService supplies the INetworkService, Start and Stop
 * run it, and ConnectionLost reports loss. It shares UserActivity with IConnectionService.
 */
namespace Planet.Controller.Network
{
    using Planet.Service.Network;
    using System;

    public interface IPingController
    {
        event Action ConnectionLost;

        void Start();

        void Stop();

        void InitializeNetworkService(INetworkService networkService);

        void UserActivity();
    }
}
