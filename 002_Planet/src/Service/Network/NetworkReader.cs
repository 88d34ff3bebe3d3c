/*
 * Runs a background thread that keeps parsing events from a stream. It hands each event to the
 * thread controller for processing and then tells listeners. SetStream must be called before
 * Start, or Start throws. An exception while reading raises IOFailed and then calls Stop. Stop
 * clears the stream, so the loop ends instead of retrying.
 */
using System;
using System.Threading;
using Planet.Controller;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Event;
using Planet.Enums.Thread;
using Planet.Tools;
using IO = System.IO;

namespace Planet.Service.Network
{
    public class NetworkReader : INetworkProcessor, INetworkReader
    {
        private readonly IProcessEventService _processEventService;
        private readonly IProtoEventParser _protoEventParser;
        private readonly IThreadController _threadController;

        private IO.Stream _stream;

        private Thread _thread;

        /// <summary>
        /// Checked at the top of each loop pass. Stop clears it, and Start sets it again, so the
        /// reader can be started once more on a new stream.
        /// </summary>
        private bool _shouldRun = true;

        public NetworkReader(IProtoEventParser protoEventParser, IThreadController threadController, IProcessEventService processEventService)
        {
            _protoEventParser = protoEventParser;
            _threadController = threadController;
            _processEventService = processEventService;
        }

        public void Start()
        {
            if (_stream == null)
                throw new Exception("NetworkReader (stream not initialize)");
            _shouldRun = true;
            _thread = new Thread(Read);
            _thread.Start();
        }

        public void Stop()
        {
            _shouldRun = false;
            _stream = null;
        }

        public void SetStream(IO.Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// A null result from the parser is skipped and reading goes on. The loop also ends on the
        /// next pass once Stop has cleared the stream.
        /// </summary>
        private void Read()
        {
            while (_shouldRun)
                try
                {
                    if (_stream == null)
                        break;
                    var protoEvent = _protoEventParser.Parse(_stream);
                    if (protoEvent != null)
                    {
                        // Processing is only queued here, with the event's own priority and task
                        // type. EventReceived can therefore fire before the event has been
                        // processed.
                        _threadController.AddTask(() => protoEvent.ProcessEvent(_processEventService), protoEvent.EventPriority, protoEvent.TaskType, false);
                        if (EventReceived != null)
                            EventReceived(protoEvent);
                    }
                }
                catch
                {
                    if (IOFailed != null)
                        IOFailed();
                    // Stop clears both the flag and the stream, so the failure ends the loop after
                    // a single IOFailed.
                    Stop();
                }
        }

        #region INetworkReader implementation

        public event Action IOFailed;

        public event Action<ProtoEvent> EventReceived;

        #endregion
    }
}
