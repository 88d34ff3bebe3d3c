/*
 * Opens a connection through the native UDT library and gives the base class a UdtStream over the
 * socket handle. Connect creates the socket, resolves the host and connects on the calling thread.
 * Only building the stream and calling OnConnected are posted to the main thread. Failures are
 * thrown to the caller instead of going through OnConnectionError.
 */
namespace Planet.Service.Network
{
    using System;
    using System.Net;
    using System.Threading;

    using Planet.Controller;
    using Planet.Enums;
    using Planet.Tools;

    using Logger = Planet.Tools.Logger;

    public class UDTNetworkService : NetworkService
    {
        #region [ Fields ]

        /// <summary>
        /// Native socket handle. It is 0 before the first Connect and -1 after CloseSocket, and
        /// SocketHandle returns it as it is.
        /// </summary>
        private int _udtHandle;

        #endregion [ Fields ]

        public UDTNetworkService(int connectTimeout, int recvTimeout, int sendTimeout, IThreadController threadController
                                 , INetworkReader networkReader, INetworkWriter networkWriter)
            : base(connectTimeout, recvTimeout, sendTimeout, threadController, networkReader, networkWriter)
        {
            
        }

        public override int SocketHandle
        {
            get
            {
                return _udtHandle;
            }
        }

        #region [ Methods ]

        public override void CloseSocket()
        {
            UDTWrapper.UDTWrapper._CloseSocket(_udtHandle);
            // Resetting the handle to -1 makes SocketHandle report that no socket is open.
            _udtHandle = -1;
        }

        public override void Connect(string host, int port)
        {
            if (string.IsNullOrEmpty(host))
            {
                throw new ArgumentNullException("host");
            }

            Logger.Log(Logger.LogComponents.Network, string.Format("Connecting to: {0}:{1} using {2}", host, port, this));
            Logger.LogToReport(Logger.LogComponents.Network, string.Format("Connecting to: {0}:{1} using {2}", host, port, this));
            
            _udtHandle = UDTWrapper.UDTWrapper._CreateSocket();
            Logger.Log(Logger.LogComponents.Network, "Create UDT socket: " + _udtHandle);
            Logger.LogToReport(Logger.LogComponents.Network, "Create UDT socket: " + _udtHandle);

            // A handle of 0 or below counts as a failed socket creation.
            if (_udtHandle > 0)
            {
                // Only the first DNS address is used, and resolve errors propagate to the caller.
                var ipStr = Dns.GetHostAddresses(host)[0].ToString();
                var connectResult = UDTWrapper.UDTWrapper._Connect(_udtHandle, ipStr, port);

                // A negative result means failure; zero or above counts as connected.
                if (connectResult >= 0)
                {
                    ThreadController.AddTaskToMainThread(
                        () =>
                            {
                                ReadWriteStream = new UdtStream(_udtHandle);
                                OnConnected();
                            }, false, Planet.Enums.Thread.TaskType.Default);
                }
                else
                {
                    throw new Exception("Can't connect over UDT!!!");
                }
            }
            else
            {
                throw new Exception("Can't create UDT socket!!!");
            }
        }

        #endregion [ Methods ]

        public override string ToString()
        {
            return ConnectionType.Udt.ToString().ToUpper();
        }
    }
}
