/*
 * Base for the network reader and writer: Start, Stop, a stream to work on, and an IOFailed event.
 */
using System;
using System.IO;

namespace Planet.Service.Network
{
    public interface INetworkProcessor
    {
        event Action IOFailed;

        void Start();

        void Stop();

        void SetStream(Stream stream);
    }
}
