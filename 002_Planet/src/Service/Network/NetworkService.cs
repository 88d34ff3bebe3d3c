/*
 * Abstract base for a connection that shares one stream between a reader and a writer, each
 * running on its own thread. OnConnected wires the stream into both and starts them, and their
 * events are relayed outward as this class's events. Outgoing actions pass from SendAction to the
 * writer, and incoming events come back through the reader. An IO failure on either side raises
 * ConnectionLost; Disconnect tears everything down and raises it too. FinishSending starts a timer
 * that polls until the writer is idle or a time limit passes, then raises SendingFinished.
 */
using System;
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Event;
using Planet.Tools;
using Timer = System.Timers.Timer;
using IO = System.IO;

namespace Planet.Service.Network
{
    public abstract class NetworkService : INetworkService
    {
        /// <summary>
        /// Milliseconds between checks of whether the writer has finished sending.
        /// </summary>
        private const int CheckDisconnectInterval = 250;

        /// <summary>
        /// Seconds FinishSending waits for the writer before it raises SendingFinished anyway.
        /// </summary>
        private const int MaxTimeDelayBeforeDisconnect = 3;

        protected readonly int ConnectTimeout;

        private readonly INetworkReader _networkReader;

        private readonly INetworkWriter _networkWriter;

        protected readonly int RecvTimeout;

        protected readonly int SendTimeout;

        protected readonly IThreadController ThreadController;

        /// <summary>
        /// The reader and the writer both get this same stream. It must be non-null before
        /// OnConnected, because their Start methods throw on a null stream.
        /// </summary>
        protected IO.Stream ReadWriteStream;

        private readonly Timer _timer = new Timer { Interval = CheckDisconnectInterval };

        /// <summary>
        /// The moment FinishSending began waiting, compared with the signal time of each timer
        /// tick.
        /// </summary>
        private DateTime _beginTime;

        protected NetworkService(int connectTimeout, int recvTimeout, int sendTimeout, IThreadController threadController, INetworkReader networkReader, INetworkWriter networkWriter)
        {
            ConnectTimeout = connectTimeout;
            RecvTimeout = recvTimeout;
            SendTimeout = sendTimeout;
            ThreadController = threadController;
            _networkReader = networkReader;
            _networkWriter = networkWriter;

            _timer.Elapsed += DisconnectWaiting;
        }

        /// <summary>
        /// Sets IsConnected to false before stopping IO, so SendAction and FinishSending return
        /// early from then on. CloseSocket runs only after both processors are stopped. Queued
        /// tasks of type NetworkSend are then cleared from the thread controller.
        /// </summary>
        public void Disconnect()
        {
            _networkReader.IOFailed -= OnConnectionLost;
            _networkWriter.IOFailed -= OnConnectionLost;
            if (ReadWriteStream != null)
                ReadWriteStream.Close();
            //workaround system.net.socket.recv freeze
            GC.Collect();
			IsConnected = false;
            StopIO();
            CloseSocket();
            ThreadController.Clear(TaskType.NetworkSend);
            // Disconnect raises ConnectionLost itself, because the IOFailed handlers that would
            // otherwise raise it were unhooked before the stream was closed.
            OnConnectionLost();
        }
        
        /// <summary>
        /// Does nothing while disconnected. Otherwise the timer ticks every 250 ms. Example: if the
        /// writer stays busy, SendingFinished is raised on the first tick more than 3 seconds after
        /// this call.
        /// </summary>
        public void FinishSending()
        {
            if (!IsConnected)
                return;
            _beginTime = DateTime.Now;
            _timer.Start();
        }

        /// <summary>
        /// Runs on a timer thread. The timer is stopped before SendingFinished is raised, so later
        /// ticks do not raise it again.
        /// </summary>
        private void DisconnectWaiting(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!_networkWriter.Sending || e.SignalTime - _beginTime > TimeSpan.FromSeconds(MaxTimeDelayBeforeDisconnect))
            {
                _timer.Stop();
                OnSendingFinished();
            }
        }

        private void OnSendingFinished()
        {
            if (SendingFinished != null)
                SendingFinished();
        }
        
        /// <summary>
        /// Stops both threads, then undoes every subscription StartIO made, so a later connection
        /// does not attach its handlers twice.
        /// </summary>
        private void StopIO()
        {
            _networkReader.Stop();
            _networkWriter.Stop();
            _networkReader.IOFailed -= OnConnectionLost;
            _networkWriter.IOFailed -= OnConnectionLost;
            _networkReader.EventReceived -= OnEventReceived;
            _networkWriter.ActionSent -= OnActionSent;
        }

        #region INetworkService implementation

        public event Action<INetworkService> ConnectionSuccessful;

        public event Action ConnectionLost;

        public event Action<INetworkService> ConnectionError;

        public event Action SendingFinished;

        public event Action<ProtoAction> ActionSent;

        public event Action<ProtoEvent> EventReceived;
        
        /// <summary>
        /// Drops the action without a message while disconnected. Otherwise the action is only
        /// queued, and the writer thread serializes it later.
        /// </summary>
        public void SendAction(ProtoAction protoAction)
        {
            if (!IsConnected)
                return;
            if (protoAction.Logging)
                Logger.LogToReport(Logger.LogComponents.Network, string.Format("Socket:{0} [Send action:{1}]", SocketHandle, protoAction));
            _networkWriter.Send(protoAction);
        }

        public bool IsConnected { get; protected set; }

        /// <summary>
        /// Both processors share one stream, so their reads and writes go through the same
        /// connection.
        /// </summary>
        private void StartIO()
        {
            _networkReader.SetStream(ReadWriteStream);
            _networkReader.Start();
            _networkWriter.SetStream(ReadWriteStream);
            _networkWriter.Start();
            _networkReader.EventReceived += OnEventReceived;
            _networkWriter.ActionSent += OnActionSent;
            _networkReader.IOFailed += OnConnectionLost;
            _networkWriter.IOFailed += OnConnectionLost;
        }

        /// <summary>
        /// IsConnected is set before IO starts and before ConnectionSuccessful fires, so listeners
        /// can call SendAction from their handlers.
        /// </summary>
        protected void OnConnected()
        {
		    IsConnected = true;
            StartIO();
            if (ConnectionSuccessful != null)
                ConnectionSuccessful(this);
        }

        protected void OnConnectionLost()
        {
            if (ConnectionLost != null)
                ConnectionLost();
        }
        
        protected void OnConnectionError()
        {
            if (ConnectionError != null)
                ConnectionError(this);
        }
        
        private void OnActionSent(ProtoAction protoAction)
        {
            if (ActionSent != null)
                ActionSent(protoAction);
        }

        private void OnEventReceived(ProtoEvent protoEvent)
        {
            if (protoEvent.Logging)
                Logger.LogToReport(Logger.LogComponents.Network, string.Format("Socket:{0} [Proto event: {1} received]", SocketHandle, protoEvent));
            if (EventReceived != null)
                EventReceived(protoEvent);
        }
        #endregion
        
        
        #region implemented abstract members of NetworkService
        public abstract void Connect(string host, int port);

        /// <summary>
        /// Called by Disconnect after IO has stopped.
        /// </summary>
        public abstract void CloseSocket();

        /// <summary>
        /// Used here to tag log lines in SendAction and OnEventReceived.
        /// </summary>
        public abstract int SocketHandle { get; }
        #endregion
    }
}
