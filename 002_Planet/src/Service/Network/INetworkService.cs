/*
 * Server connection opened by host and port that sends ProtoAction messages. It raises events for
 * received ProtoEvents, sent actions, lost connections and finished sending. The success and error
 * events pass the service itself, and SocketHandle exposes an int handle beside CloseSocket.
 */
using System;
using protocol;

namespace Planet.Service.Network
{
    public interface INetworkService
    {
        event Action ConnectionLost;
        event Action<INetworkService> ConnectionSuccessful;
        event Action<INetworkService> ConnectionError;
        event Action<ProtoAction> ActionSent;
        event Action<Model.Network.Protobuf.Event.ProtoEvent> EventReceived;
        event Action SendingFinished;

        void Connect(string host, int port);

        void Disconnect();

        void FinishSending();

        void SendAction(ProtoAction protoAction);

        bool IsConnected { get; }

        int SocketHandle { get; }

        void CloseSocket();
    }
}
