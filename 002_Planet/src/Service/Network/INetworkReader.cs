/*
 * Network processor that raises EventReceived with a ProtoEvent.
 */
using System;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Service.Network
{
    public interface INetworkReader : INetworkProcessor
    {
        event Action<ProtoEvent> EventReceived;
    }
}
