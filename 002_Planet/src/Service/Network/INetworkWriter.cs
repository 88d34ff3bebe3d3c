/*
 * Network processor that sends ProtoActions, reports whether it is sending and raises ActionSent.
 */
using System;

namespace Planet.Service.Network
{
    public interface INetworkWriter : INetworkProcessor
    {
        event Action<ProtoAction> ActionSent;

        void Send(ProtoAction action);

        bool Sending { get; }
    }
}
