/*
 * Queues outgoing actions and serializes them to the stream on a dedicated thread, raising
 * ActionSent after each one. Send adds an action under a lock and signals an event that wakes the
 * thread. The thread drains the queue, marks Sending false, and sleeps until the next signal. A
 * failure raises IOFailed and calls Stop, which throws away the queued actions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Planet.Tools;
using Planet.Model.Network.Protobuf;
using IO = System.IO;
namespace Planet.Service.Network
{
    public class NetworkWriter : INetworkProcessor, INetworkWriter
    {
        private IO.Stream _stream;

        private Thread _thread;

        /// <summary>
        /// Auto-reset, so each Set wakes the thread for one pass. A Set made while the thread is
        /// busy stays signalled, and the next WaitOne returns at once.
        /// </summary>
        private readonly AutoResetEvent _waitSync = new AutoResetEvent(false);

        private readonly Queue<ProtoAction> _queue = new Queue<ProtoAction>();

        private bool _shouldRun = true;

        #region INetworkWriter implementation
        public void Start()
        {
            if (_stream == null)
                throw new Exception("NetworkWriter (stream not initialize)");

            _shouldRun = true;
            _thread = new Thread(Write);
            _thread.Start();
        }

        /// <summary>
        /// The final Set wakes the waiting thread so it sees the cleared flag and exits.
        /// </summary>
        public void Stop()
        {
            _shouldRun = false;
            lock (_queue)
            {
                _queue.Clear();
            }
            _waitSync.Set();
            _stream = null;
        }

        public void SetStream(IO.Stream stream)
        {
            _stream = stream;
        }

        public void Send(ProtoAction action)
        {
            // Set before the action is queued, so Sending reads true from the moment an action is
            // accepted until the thread empties the queue.
            Sending = true;
            lock (_queue)
            {
                _queue.Enqueue(action);
            }
            _waitSync.Set();
        }

        public bool Sending { get; private set; }

        private void Write()
        {
            while (_shouldRun)
            {
                while (_queue.Count > 0)
                {
                    if (!_shouldRun) return;
                    try
                    {
                        ProtoAction action;
                        lock (_queue)
                        {
                            action = _queue.Dequeue();
                        }
                        if (action == null)
                        {
                            Logger.LogError("Action is null");
                            // A null action is handled like an IO failure: the catch below raises
                            // IOFailed and stops the writer.
                            throw new Exception("Action is null");
                        }
                        action.Serialize(_stream);
                        if (ActionSent != null)
                            ActionSent(action);
                    }
                    catch (Exception e)
                    {
                        Logger.LogError(e.ToString());
                        if (IOFailed != null)
                            IOFailed();
                        Stop();
                    }
                }
                // Reached only once the queue is empty, so Sending turns false only after the last
                // queued action has been written.
                Sending = false;
                _waitSync.WaitOne();
            }
        }

        public event Action IOFailed;
        #endregion

        #region INetworkWriter implementation
        public event Action<ProtoAction> ActionSent;
        #endregion
    }
}
