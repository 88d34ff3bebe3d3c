/*
 * Runs queued actions on a fixed set of background worker threads, and on the Unity main thread
 * inside Update under a per-frame time budget. AddTask appends to a locked queue and signals the
 * worker's AutoResetEvent. A worker that finds its queue empty blocks on that event, then drains
 * the queue one task at a time. Worker tasks all run under one shared lock. Destroy sets the
 * termination flag, empties the queues and wakes every worker so its loop returns.
 */
using Planet.Enums;
using Planet.Tools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Uniject;
using UnityEngine;
using Uniject.Impl;
using Thread = System.Threading.Thread;
using Planet.Enums.Thread;

namespace Planet.Controller
{
    public class ThreadController : TestableComponent, IThreadController
    {
        public const int CriticalChunkLoadThreadCount = 30;
        private const System.Threading.ThreadPriority WorkingThreadPriority = System.Threading.ThreadPriority.Normal;

        /// <summary>
        /// Every worker locks this object around task execution, so at most one worker task runs at
        /// any moment even though several threads exist.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// IsMainThread, and so the inline path of AddTaskToMainThread, treats the thread that
        /// constructed the controller as the main thread.
        /// </summary>
        private readonly System.Threading.Thread _mainThread;
        private readonly List<InputTask> _mainThreadTasks = new List<InputTask>();
        private readonly ThreadProcess[] _threads;
        private readonly Stopwatch _timeout = new Stopwatch();
        /// <summary>
        /// Set only by Destroy and never cleared. After that, AddTask and AddTaskToMainThread drop
        /// new tasks and workers return at their next check.
        /// </summary>
        private bool _isTerminated; //for exit from application

        public ThreadController([Specify(Path = "Scripts")] TestableGameObject obj) : base(obj)
        {
            _mainThread = System.Threading.Thread.CurrentThread;
            // The array holds one worker per Priority value minus one. Worker i is tagged with the
            // Priority whose numeric value is i, which is what lets AddTask index _threads by
            // (int)priority.
            _threads = new ThreadProcess[System.Enum.GetValues(typeof (Priority)).Length - 1];
            for (var i = 0; i < _threads.Length; i++)
            {
                _threads[i] = new ThreadProcess(new System.Threading.Thread(WorkerThread)
                {
                    IsBackground = true, //because program should exit even if thread didnt stop
                    Priority = WorkingThreadPriority,
                    Name = ((Planet.Enums.Thread.Priority)i).ToString(),
                },
                new List<InputTask>(),
                (Planet.Enums.Thread.Priority)i);

                _threads[i].Worker.Start(_threads[i]);
            }
        }

        #region IThreadController Members

        public bool IsMainThread { get { return System.Threading.Thread.CurrentThread == _mainThread; } }

        /// <summary>
        /// toHead puts the task at the front so it is taken next. MainThread-priority tasks are
        /// always queued for Update, even when called on the main thread. Other priorities go to
        /// the matching worker, which is then signalled.
        /// </summary>
        public void AddTask(Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default, bool toHead = false)
        {
            if (_isTerminated) return;

            InputTask inputTask = new InputTask()
            {
                Task = task,
                Type = type
            };

            if (priority == Priority.MainThread)
            {
                lock (_mainThreadTasks)
                {
                    if (toHead)
                        _mainThreadTasks.Insert(0, inputTask);
                    else
                        _mainThreadTasks.Add(inputTask);
                }
            }
            else
            {
                ThreadProcess threadProcess = _threads[(int)priority];
                lock (threadProcess.Input)
                {
                    if (toHead)
                        threadProcess.Input.Insert(0, inputTask);
                    else
                        threadProcess.Input.Add(inputTask);
                }

                // If the worker is busy, the event stays set and its next WaitOne returns at once.
                // Several Sets collapse into one, which loses nothing because the worker empties
                // its queue before it waits again.
                threadProcess.InputPresent.Set();
            }
        }

        /// <summary>
        /// Unlike AddTask with Priority.MainThread, a call already on the main thread runs the
        /// action immediately, skipping the queue and Update's time budget.
        /// </summary>
        public void AddTaskToMainThread(Action task, bool toHead = false, TaskType taskType = TaskType.Default)
        {
            if (_isTerminated) return;

            if (IsMainThread)
                task();
            else
            {
                lock (_mainThreadTasks)
                {
                    InputTask inputTask = new InputTask()
                    {
                        Task = task,
                        Type = taskType
                    };

                    if (toHead)
                        _mainThreadTasks.Insert(0, inputTask);
                    else
                        _mainThreadTasks.Add(inputTask);
                }
            }
        }

        /// <summary>
        /// to check app freeze, sum all threads tasks
        /// </summary>
        public int TasksCount
        {
            get
            {
                int ret = 0;
                for (int i = 0; i < _threads.Length; i++)
                    ret += _threads[i].Input.Count;
                return ret + _mainThreadTasks.Count;
            }
        }

        /// <summary>
        /// Counts only the first worker tagged with priority. The main-thread queue is not
        /// consulted, so Priority.MainThread gives 0 unless a worker carries that tag.
        /// </summary>
        public int TasksCountByPriority(Priority priority)
        {
            int res = 0;
            for (int i = 0; i < _threads.Length; i++)
                if (_threads[i].Priority == priority)
                {
                    res += _threads[i].Input.Count;
                    break;
                }
    
            return res;
        }

        /// <summary>
        /// Uses Equals, so only exact type matches count, unlike Clear(TaskType), which treats
        /// types as bit flags.
        /// </summary>
        public int TasksCountByPriorityAndType(Priority priority, TaskType type)
        {
            int ret = 0;
            for (int i = 0; i < _threads.Length; i++)
                if (_threads[i].Priority == priority)
                {
                    lock (_threads[i].Input)
                        for (int k = 0; k < _threads[i].Input.Count; k++)
                            if (_threads[i].Input[k].Type.Equals(type))
                                ret++;
                    break;
                }

            return ret;
        }

        /// <summary>
        /// Running tasks are not interrupted. Unless termination has started, each worker also
        /// drops to Lowest OS priority.
        /// </summary>
        public void Clear()
        {
            lock (_mainThreadTasks)
                _mainThreadTasks.Clear();

            for (int i = 0; i < _threads.Length; i++)
            {
                ThreadProcess worker = _threads[i];
                lock (worker.Input)
                    worker.Input.Clear();

                if (!_isTerminated)
                    worker.Worker.Priority = System.Threading.ThreadPriority.Lowest;
            }
        }

        /// <summary>
        /// Removes each queued task whose Type has no bits outside type and keeps the rest. With
        /// distinct flags A and B, Clear(A|B) removes a type-A task since A &amp; (A|B) == A.
        /// Clear(A) keeps an A|B task since (A|B) &amp; A != A|B. A task with Type zero is always
        /// removed.
        /// </summary>
        public void Clear(TaskType type)
        {
            List<InputTask> saveTasks = new List<InputTask>();
            lock (_mainThreadTasks)
            {
                for (int i = 0; i < _mainThreadTasks.Count; i++)
                    if ((_mainThreadTasks[i].Type & type) != _mainThreadTasks[i].Type)
                        saveTasks.Add(_mainThreadTasks[i]);
                _mainThreadTasks.Clear();
                _mainThreadTasks.AddRange(saveTasks);
            }

            saveTasks.Clear();

            for (int i = 0; i < _threads.Length; i++)
            {
                ThreadProcess worker = _threads[i];
                lock (worker.Input)
                {
                    for (int k = 0; k < worker.Input.Count; k++)
                        if ((worker.Input[k].Type & type) != worker.Input[k].Type)
                            saveTasks.Add(worker.Input[k]);

                    worker.Input.Clear();
                    worker.Input.AddRange(saveTasks);
                    saveTasks.Clear();
                }

                if (!_isTerminated)
                    worker.Worker.Priority = System.Threading.ThreadPriority.Lowest;
            }
        }

        #endregion

        public override void Update()
        {
            if (_mainThreadTasks.Count <= 0) return;

            _timeout.Start();
            // The budget follows frame time in milliseconds. At 60 fps, smoothDeltaTime near
            // 0.0167 gives 16 ms; at 5 fps, 0.2 gives 200, clamped to 90.
            int maxTimeout = MathU.Clamp((int)(Time.smoothDeltaTime * 1000), 15, 90); //timeout per frame maximum 90ms, minimum 15, but custom FPS influenced

            // The budget is checked only before each task, so one long task can overrun it.
            // Remaining tasks wait for the next frame.
            while (_mainThreadTasks.Count > 0 && _timeout.ElapsedMilliseconds < maxTimeout)
            {
                InputTask task;
                lock (_mainThreadTasks)
                    if (_mainThreadTasks.Count > 0)
                    {
                        task = _mainThreadTasks[0];
                        _mainThreadTasks.RemoveAt(0);
                    }
                    else
                        break;

                try
                {
                    task.Task();
                }
                catch (Exception e)
                {
                    Logger.LogError("ThreadProcessor task exception: " + e);
                }
            }

            _timeout.Reset();
        }

        /// <summary>
        /// Loop for one worker: take the head of its queue, or wait for a signal when it is empty.
        /// The termination flag is checked after waking, before the task and after it.
        /// </summary>
        private void WorkerThread(System.Object param)
        {
            var thread = (ThreadProcess)param;
            while (true)
            {
                InputTask task = default(InputTask);
                bool hasTask = false;
                // The unlocked check skips the lock when the queue looks empty. The recheck under
                // the lock covers Clear emptying the queue in between.
                if (thread.Input.Count > 0)
                    lock (thread.Input)
                        if (thread.Input.Count > 0)
                        {
                            task = thread.Input[0];
                            thread.Input.RemoveAt(0);
                            hasTask = true;
                        }

                if (!hasTask)
                {
                    thread.InputPresent.WaitOne();
                    if (_isTerminated)
                        return;
                    continue;
                }

                if (_isTerminated)
                    return;

                // While this task runs, workers with a greater Priority value drop to Lowest. The
                // loop after the task restores them to Normal.
                if (thread.Priority != Planet.Enums.Thread.Priority.MainThread)
                {
                    for (int i = 0; i < _threads.Length; i++) //Thread priority changing functional. Lowering priority of all less priority threads works only if I dont change current thread priority. With it all threads works nearly at one speed
                    {
                        ThreadProcess tpr = _threads[i];
                        if (tpr.Priority > thread.Priority && tpr.Priority != Planet.Enums.Thread.Priority.MainThread)
                            tpr.Worker.Priority = System.Threading.ThreadPriority.Lowest;
                    }
                }

                try
                {
                    lock (_lockObject)
                        task.Task();
                }
                catch (Exception e)
                {
                    Logger.LogError("ThreadProcessor task exception: " + e);
                }

                if (_isTerminated)
                    return;

                if (thread.Priority != Planet.Enums.Thread.Priority.MainThread)
                {
                    for (int i = 0; i < _threads.Length; i++)
                    {
                        ThreadProcess tpr = _threads[i];
                        if (tpr.Priority > thread.Priority && tpr.Priority != Planet.Enums.Thread.Priority.MainThread)
                            tpr.Worker.Priority = WorkingThreadPriority;
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set before Clear so Clear skips lowering thread priorities. The events are
        /// set last, so woken workers already see the flag and return.
        /// </summary>
        public void Destroy()
        {
            _isTerminated = true;
            Clear();

            for (var i = 0; i < _threads.Length; i++)
                _threads[i].InputPresent.Set(); //trigger to finish thread work cycle
        }

        struct ThreadProcess
        {
            public ThreadProcess(System.Threading.Thread worker, List<InputTask> input, Planet.Enums.Thread.Priority priority)
                : this()
            {
                Worker = worker;
                Input = input;
                Priority = priority;
                InputPresent = new System.Threading.AutoResetEvent(false);
            }

            public System.Threading.Thread Worker { get; private set; }

            public List<InputTask> Input { get; private set; }

            public Planet.Enums.Thread.Priority Priority { get; private set; }

            public System.Threading.AutoResetEvent InputPresent { get; private set; }
        }

        private struct InputTask
        {
            public Action Task;
            public TaskType Type;
        }
    }
}
