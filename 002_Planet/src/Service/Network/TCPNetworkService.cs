/*
 * Opens a TCP connection and hands the resulting stream to the shared network service base.
 * Connect resolves the host and starts an asynchronous connect. It also starts a separate thread
 * that closes the socket if the connect has not finished within ConnectTimeout milliseconds. The
 * completion callback is posted to the main thread, where it stores the client, sets
 * ReadWriteStream and calls OnConnected, or calls OnConnectionError on failure. SocketHandle and
 * CloseSocket only see the client after that callback has run.
 */
namespace Planet.Service.Network
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Planet.Controller;
    using Planet.Enums;
    using Planet.Tools;

    using Logger = Planet.Tools.Logger;

    public class TCPNetworkService : NetworkService
    {
        private string _hostName;
        /// <summary>
        /// Assigned only in ConnectCallback, so while a connect is pending it is still null or
        /// still holds the previous client.
        /// </summary>
        private TcpClient _tcpClient;

        public TCPNetworkService(int connectTimeout, int recvTimeout, int sendTimeout, IThreadController threadController
                                 , INetworkReader networkReader, INetworkWriter networkWriter)
            : base(connectTimeout, recvTimeout, sendTimeout, threadController, networkReader, networkWriter)
        {
        }

        public override int SocketHandle
        {
            get
            {
                // Returns -1 when there is no client or no underlying socket, and otherwise the
                // native socket handle.
                return _tcpClient != null && _tcpClient.Client != null ? _tcpClient.Client.Handle.ToInt32() : -1;
            }
        }

        #region [ Methods ]

        public override void CloseSocket()
        {
            if (_tcpClient != null)
            {
                _tcpClient.Close();
            }
        }

        public override void Connect(string host, int port)
        {
            _hostName = host;
			Logger.Log(Logger.LogComponents.Network, "Start connect to " + _hostName + " over TCP");
            // The host is logged before this check, and the exception is thrown outside the try
            // block. An empty host therefore reaches the caller instead of OnConnectionError.
            if (string.IsNullOrEmpty(_hostName))
            {
                throw new InvalidOperationException("_host field is null or empty");
            }

            Logger.Log(Logger.LogComponents.Network, string.Format("Connecting to: {0}:{1} using {2}", host, port, this));
            Logger.LogToReport(Logger.LogComponents.Network, string.Format("Connecting to: {0}:{1} using {2}", host, port, this));

            // NoDelay turns off Nagle batching so that small messages are sent at once. The
            // receive and send timeouts come from the base class.
            var socket = new TcpClient { ReceiveTimeout = RecvTimeout, SendTimeout = SendTimeout, NoDelay = true };

            Logger.Log(Logger.LogComponents.Network, "Create TCP socket: " + socket.Client.Handle);
            Logger.LogToReport(Logger.LogComponents.Network, "Create TCP socket: " + socket.Client.Handle);

            try
            {
                // Only the first address returned by DNS is tried. A resolve failure or an empty
                // result lands in the catch below.
                var ipStr = Dns.GetHostAddresses(_hostName)[0].ToString();

                socket.Client.Blocking = true;
                var ar = socket.BeginConnect(ipStr, port, ConnectCallback, socket);
                // WaitOne takes milliseconds and returns false if the connect has not completed in
                // time. Closing the socket then makes the pending connect end with a failure,
                // which ConnectCallback reports.
                var timeoutThread = new Thread(()=>
                {
                    var successfulyConnected = ar.AsyncWaitHandle.WaitOne(ConnectTimeout);
                    if (!successfulyConnected)
                        socket.Close(); // so EndConnect will throw an exception
                }); 
                timeoutThread.Start();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                OnConnectionError();
            }
        }

        #endregion [ Methods ]

        #region [ event-methods ]

        /// <summary>
        /// Runs when the asynchronous connect ends, whether it succeeded or not. All handling is
        /// moved to the main thread, so OnConnected and OnConnectionError are called there.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            ThreadController.AddTaskToMainThread(
                () =>
                    {
                        try
                        {
                            _tcpClient = (TcpClient)ar.AsyncState;
                            _tcpClient.EndConnect(ar);
                            ReadWriteStream = _tcpClient.GetStream();
                            OnConnected();
                        }
                        catch (NullReferenceException)
                        {
                            Logger.LogError(Logger.LogComponents.Network, "Connect Timeout");
                            OnConnectionError();
                        }
                        catch (Exception exception)
                        {
                            Logger.LogError(_hostName);
                            Logger.LogException(exception);
                            OnConnectionError();
                        }
                    }, false, Planet.Enums.Thread.TaskType.Connection);
        }

        #endregion [ event-methods ]

        /// <summary>
        /// Returns "TCP", which the connect log lines print as the transport name.
        /// </summary>
        public override string ToString()
        {
            return ConnectionType.Tcp.ToString().ToUpper();
        }
    }
}
