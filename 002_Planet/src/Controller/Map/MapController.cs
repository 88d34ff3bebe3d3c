/*
 * Keeps a client-side square of map chunks centred on the player in step with the server's chunk
 * subscriptions, decides which chunklets to build or hide, and tracks whether the player's own
 * rented chunks are highlighted. JoinMap sets the radius and sends the join request. Initialize
 * fills the grid with placeholder chunks, subscribes them and counts arrivals in
 * ChunkProviderOnInitialChunkSet, which at zero swaps itself for ContentProviderOnChunkSet and
 * starts InitialBuildChunklets. After that, each time tick compares the player's chunklet cell
 * with the last one and either resizes and resubscribes the grid or only re-evaluates chunklets
 * against the look bounds. Much of the mesh and disposal work is queued through the thread
 * controller, so several queued tasks check flags or chunk state again when they run.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Service.ChunkContent;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Model.Map;
using Planet.Service.Network;
using Tools;
using Uniject.Interface;
using MathU = UnityEngine.MathU;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Controller.Map
{
    public sealed class MapController : IReleasable, IMapController, IRentableChecker
    {
        /// <summary>
        /// Not readonly because Release clears it, which also means Destroy must run before Release
        /// to detach the ChunkSet handlers.
        /// </summary>
        private IChunkContentProvider _chunkContentProvider;
        private readonly IChunkletsController _chunkletsController;
        private readonly IMap _map;
        private readonly IThreadController _threadController;
        private readonly ITimeController _timeController;
        /// <summary>
        /// One-shot timer that turns off the automatic highlight of the player's rented chunks some
        /// seconds after the player steps off them.
        /// </summary>
        private readonly Timer _autohideRentedChunksTimer = new Timer();

        /// <summary>
        /// Last progress value reported, from 0 to 100. ProgressBarValueChanged carries only the
        /// difference from this value, so listeners add the differences up.
        /// </summary>
        private int _currentProgressBarValue;
        /// <summary>
        /// Initial chunks still expected from the content provider. When it reaches zero the
        /// initial-load handler is swapped for the regular one.
        /// </summary>
        private int _initialChunksPendingCount;
        /// <summary>
        /// True while the rented-chunk highlight is on. Chunks that arrive in this state and are
        /// not the player's own are marked grayscale.
        /// </summary>
        private bool _isGrayscaleChunks;
        /// <summary>
        /// Player block position at the last tick that counted as movement, compared against on the
        /// next tick.
        /// </summary>
        private Vector3i _lastTransform;
        /// <summary>
        /// In chunks, the half-width of the loaded square. SetLookRadius gives it the same value as
        /// _lookDistance.
        /// </summary>
        private int _loadDistance;
        /// <summary>
        /// Half-size of the chunklet look bounds, and also the ring count used by RequestChunks.
        /// </summary>
        private int _lookDistance;
        /// <summary>
        /// Area of the loaded square, (2 * _loadDistance + 1) squared, used as the subscription cap
        /// and as the initial-load progress total.
        /// </summary>
        private int _maxChunkCount;
        private IPlayerController _playerController;
        /// <summary>
        /// Set at the end of Initialize and cleared by Destroy. Queued rebuild and initial-build
        /// tasks return early when it is false.
        /// </summary>
        private bool _playerMapJoined;
        private IProcessActionService _processActionService;
        /// <summary>
        /// Raised for the duration of SubscribeChunk so that a queued Rebuild task running in the
        /// meantime does nothing.
        /// </summary>
        private bool _skipSubscribes;
        /// <summary>
        /// Count of chunks created and subscribed. PrepareChunkForLoading and SubscribeChunk
        /// increase it, and UnsubscribeOldChunks decreases it. RequestChunks aborts when it exceeds
        /// _maxChunkCount.
        /// </summary>
        private short _subscribedChunksCount;
        /// <summary>
        /// Teleport target chunk whose arrival should raise FirstChunkLoaded. It is cleared once
        /// that chunk is set.
        /// </summary>
        private Vector2i? _teleportChunkWaiting;
        /// <summary>
        /// The last lists sent for subscribe and unsubscribe, kept only so that
        /// DumpMapStateToReport can log them.
        /// </summary>
        private List<Vector2i> _lastSubscribingChunks = new List<Vector2i>();
        private List<Vector2i> _lastUnsubscribingChunks = new List<Vector2i>();

        /// <summary>
        /// True while the highlight is on because the player is on or near their own chunks.
        /// CheckWhetherNearbyChunksAreMine uses it to choose between the neighbour check and the
        /// full look-radius scan.
        /// </summary>
        private bool _isPlayerNearbyRentedChunks;
        private bool _rentedChunksInLookRadius;
        /// <summary>
        /// Set when the highlight was switched on manually. While it is set, automatic calls to
        /// HighlightPlayersRentedChunks return at once.
        /// </summary>
        private bool _highlightRentedChunksManualMode;

        public event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;
        public event Action<Vector3i> ChunkletBuiltFinished;
        public event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;
        public event Action<Vector2i> DisposedChunk;
        public event Action InitialBuildChunksCompleted;
        public event Action MaxChunksCountExceeded;
        public event Action<int> ProgressBarValueChanged;
        public event Action<bool> RentedChunksInLookRadiusChanged;
        public event Action<bool> HighlightPlayerRentedChunksChanged;
        public event Action<Vector2i> UpdatedChunkMetadata;
        public event Action MapUpdated;

        /// <summary>
        /// Square of radius _loadDistance around the player's current chunk. With radius 2 around
        /// chunk (10, 4), it spans chunks (8, 2) to (12, 6).
        /// </summary>
        private Bounds2i LoadBounds
        {
            get { return new Bounds2i(_playerController.ChunkPosition, _loadDistance); }
        }

        public int TimeAutoHideMyChunks { get; set; }
        public bool EnableAutoHighlightMyChunks { get; set; }

        /// <summary>
        /// Hooks the chunklet controller and time tick events here, which Release undoes. The
        /// content-provider events are attached later, in Initialize.
        /// </summary>
        public MapController(IProcessActionService processActionService, ITimeController timeController, IMap map,
            IThreadController threadController, IChunkletsController chunkletsController,
            IChunkContentProvider chunkContentProvider)
        {
            _map = map;
            _threadController = threadController;
            _chunkletsController = chunkletsController;
            _processActionService = processActionService;
            _timeController = timeController;
            _chunkContentProvider = chunkContentProvider;

            _chunkletsController.ChunkletBuiltFinished += ChunkletsControllerOnChunkletBuiltFinished;
            _chunkletsController.ChunkletNearPlayerStateChanged += ChunkletsControllerOnChunkletNearPlayerStateChanged;
            _timeController.Tick += TimeControllerOnTick;

            // AutoReset is off, so Elapsed fires once per Start. AutohideRentedChunksTimerStart
            // relies on Enabled becoming false afterwards to allow a restart.
            _autohideRentedChunksTimer.AutoReset = false;
            _autohideRentedChunksTimer.Elapsed += AutohideRentedChunksTimerOnElapsed;
        }

        /// <summary>
        /// Switches the grayscale highlight of every chunk not rented by this player. A manual
        /// enable latches _highlightRentedChunksManualMode, and a manual call (enable or disable)
        /// clears it again. Example: manual enable sets the latch, a later automatic disable from
        /// CheckWhetherRentedChunksIntoLookRadius is ignored, and a manual disable clears the latch
        /// and turns the highlight off.
        /// </summary>
        public void HighlightPlayersRentedChunks(bool enable, bool manualMode = false)
        {
            if (_highlightRentedChunksManualMode && !manualMode)
                return;

            // The latch is updated before the no-change check, so a manual call that repeats the
            // current state still sets or clears it.
            _highlightRentedChunksManualMode = manualMode && enable;

            if (_isGrayscaleChunks == enable)
                return;

            // The event is raised before the fields change, so a handler reading state here still
            // sees the old values.
            OnHighlightPlayerRentedChunksChanged(enable);
            _isGrayscaleChunks = enable;
            _isPlayerNearbyRentedChunks = enable;
            _chunkletsController.HighlightPlayersRentedChunks(enable, _playerController.Id);
            // Any real change cancels a pending auto-hide, so a timer started earlier cannot undo
            // a fresh enable.
            AutohideRentedChunksTimerStop();
        }

        /// <summary>
        /// Reapplies an active highlight, for example after chunks change, without touching the
        /// manual latch or the timer.
        /// </summary>
        public void RehighlightPlayersRentedChunks()
        {
            if (!_isGrayscaleChunks)
                return;

            _chunkletsController.HighlightPlayersRentedChunks(true, _playerController.Id);
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the switch-off is queued
        /// to the main thread. It is a non-manual call, so it is dropped there if manual mode was
        /// set in the meantime.
        /// </summary>
        private void AutohideRentedChunksTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            if (_highlightRentedChunksManualMode)
                return;

            _threadController.AddTaskToMainThread(() => HighlightPlayersRentedChunks(false, false));
        }

        private void AutohideRentedChunksTimerStart()
        {
            // A running timer is not restarted, so repeated calls while the player stays next to
            // an owned chunk do not push the deadline back. A value of int.MaxValue disables
            // auto-hide entirely.
            if (_autohideRentedChunksTimer.Enabled || TimeAutoHideMyChunks == int.MaxValue)
                return;

            // Setting is in seconds and Interval is in milliseconds, so 30 becomes 30000.
            _autohideRentedChunksTimer.Interval = TimeAutoHideMyChunks*1000;
            _autohideRentedChunksTimer.Start();
        }

        private void AutohideRentedChunksTimerStop()
        {
            _autohideRentedChunksTimer.Stop();
        }

        /// <summary>
        /// Does nothing without listeners. IsAllChunksLoaded returns only AllChunkLoaded or
        /// NotAllChunksLoaded, so listeners hear only the first of these.
        /// </summary>
        public void CheckWhetherAllRequestedChunksLoaded()
        {
            var callback = AllRequestedChunksLoaded;
            if (callback == null)
                return;

            var result = IsAllChunksLoaded();
            if (result != TeleportChunkLoadState.NotAllChunksLoaded)
            {
                callback.Invoke(result);
            }
        }

        /// <summary>
        /// A missing chunk counts as not a spawn chunk.
        /// </summary>
        public bool IsSpawnChunk(Vector2i chunkPosition)
        {
            var chunk = _map.GetChunk(chunkPosition);
            return !ReferenceEquals(chunk, null) && chunk.IsSpawnChunk;
        }

        /// <summary>
        /// Returns 0 when there is no chunk at the position.
        /// </summary>
        public long GetChunkRenterId(Vector2i chunkPosition)
        {
            var chunk = _map.GetChunk(chunkPosition);
            return ReferenceEquals(chunk, null) ? 0L : chunk.RenterId;
        }

        public ChunkRentStatus GetChunkRentabilityType(Vector2i chunkPosition)
        {
            return _map.GetChunk(chunkPosition).RentStatus;
        }

        /// <summary>
        /// Checks only that the position falls inside the current grid bounds, not that a chunk
        /// there has loaded.
        /// </summary>
        public bool IsVisibleChunk(Vector2i position)
        {
            return _map.Chunks != null && _map.Chunks.IsCorrectIndex(position.X, position.Z);
        }

        public bool IsAllChunksBuilt()
        {
            return _chunkletsController.IsAllInitialChunksBuilt;
        }

        /// <summary>
        /// Three cases. If the player stands on their own chunk, any auto-hide is cancelled, the
        /// highlight goes on when auto-highlight is enabled, and the look-radius flag is set. If
        /// the highlight is active from being near, the eight surrounding chunks are checked.
        /// Otherwise the whole load area is scanned.
        /// </summary>
        public void CheckWhetherNearbyChunksAreMine()
        {
            Vector2i playerChunkPosition = _playerController.ChunkPosition;

            IChunk chunk = _map.GetChunk(playerChunkPosition);
            if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
            {
                AutohideRentedChunksTimerStop();
                if (EnableAutoHighlightMyChunks)
                    HighlightPlayersRentedChunks(true);
                RentedChunksInLookRadius = true;
                return;
            }
            
            if (_isPlayerNearbyRentedChunks)
            {
                // An owned neighbour means the player has just stepped off their land, so only the
                // auto-hide countdown starts and the highlight stays on for now.
                for (int i = 0; i < Vector2i.AllDirections.Length; i++)
                {
                    chunk = _map.GetChunk(playerChunkPosition + Vector2i.AllDirections[i]);
                    if (chunk != null && !chunk.IsDisposed &&
                        chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
                    {
                        AutohideRentedChunksTimerStart();
                        return;
                    }
                }
                
                // No owned neighbour at all. A manual highlight is kept and only the nearness flag
                // is dropped, while an automatic one is switched off at once.
                if (_highlightRentedChunksManualMode)
                    _isPlayerNearbyRentedChunks = false;
                else
                    HighlightPlayersRentedChunks(false);
            }
            else
            {
                CheckWhetherRentedChunksIntoLookRadius();
            }
        }

        /// <summary>
        /// Scans the full (2 * _loadDistance + 1)² square around the player, for example 25 chunks
        /// at radius 2, and stops at the first non-disposed chunk rented by this player. Finding
        /// one only sets the flag. Finding none also clears the manual latch, so the highlight is
        /// forced off.
        /// </summary>
        public void CheckWhetherRentedChunksIntoLookRadius()
        {
            for (int i = -_loadDistance; i <= _loadDistance; i++)
            {
                for (int j = -_loadDistance; j <= _loadDistance; j++)
                {
                    Vector2i chunkPos = _playerController.ChunkPosition + new Vector2i(i, j);
                    IChunk chunk = _map.GetChunk(chunkPos);

                    if (chunk == null || chunk.IsDisposed || chunk.RentStatus != ChunkRentStatus.RentedByCurrentPlayer)
                        continue;

                    RentedChunksInLookRadius = true;
                    return;
                }
            }
            _highlightRentedChunksManualMode = false;
            HighlightPlayersRentedChunks(false);
            RentedChunksInLookRadius = false;
        }

        /// <summary>
        /// Setting it raises RentedChunksInLookRadiusChanged only on a real change, and before the
        /// field is stored, so a handler reading the property sees the previous value.
        /// </summary>
        public bool RentedChunksInLookRadius
        { 
            get { return _rentedChunksInLookRadius; }
            set
            {
                if (_rentedChunksInLookRadius == value)
                    return;
                
                OnRentedChunksInLookRadiusChanged(value);
                _rentedChunksInLookRadius = value;
            }
        }

        /// <summary>
        /// Enables those of the chunk's 16 chunklets whose position lies in the look bounds. With
        /// buildSync, each is marked IsBuilding and handed straight to the chunklet controller.
        /// Otherwise it is only flagged priority-dirty. Stub and disposed chunks are skipped.
        /// </summary>
        private void BuildChunk(Vector2i chunkPos, Bounds3i lookBounds, bool buildSync = true)
        {
            IChunk chunk = _map.GetChunk(chunkPos);
            if (chunk.IsStub || chunk.IsDisposed)
                return;

            for (int x = 0; x < 16; x++)
            {
                IChunklet chunklet = chunk.Chunklets[x];
                if (!lookBounds.Contains(chunklet.Position))
                    continue;

                chunklet.Enable();
                if (buildSync)
                {
                    chunklet.IsBuilding = true;
                    _chunkletsController.BuildChunklet(chunklet);
                }
                else
                {
                    chunklet.SetPriorityDirty();
                }
            }
        }

        /// <summary>
        /// A chunklet counts as near the player when it is inside the look bounds or
        /// HasBlockOnHeightMap is set. Such a chunklet is marked dirty for a rebuild unless the map
        /// says it is not visible or a build is already running. All others are disabled later on
        /// the main thread.
        /// </summary>
        private void BuildChunklet(IChunklet chunklet, Bounds3i lookBounds)
        {
            if (lookBounds.Contains(chunklet.Position) || chunklet.HasBlockOnHeightMap)
            {
                chunklet.NearPlayer = true;

                if (_map.IsVisibleChunklet(chunklet) && !chunklet.IsBuilding)
                    chunklet.SetDirty();
            }
            else
            {
                _threadController.AddTaskToMainThread(() =>
                {
                    chunklet.NearPlayer = false;
                    chunklet.Disable();
                });
            }
        }

        private void BuildChunklets(IChunk chunk, Bounds3i lookBounds)
        {
            if (chunk.Chunklets == null)
                return;
            for (int i = 0; i < chunk.Chunklets.Length; i++)
            {
                BuildChunklet(chunk.Chunklets[i], lookBounds);
            }
        }

        /// <summary>
        /// Classifies the chunk at checkCoords by its four neighbours. Any non-stub neighbour that
        /// is not ready gives NotSurrounded at once, even after a stub was seen. Otherwise any stub
        /// gives SurroundedWithStubs, and all ready non-stubs give Surrounded.
        /// </summary>
        private CheckChunksAroundResult Check4ChunksAround(Vector2i checkCoords)
        {
            bool requestChunksAround = false;
            for (int i = 0; i < Vector2i.Directions.Length; i++)
            {
                Vector2i coords = checkCoords + Vector2i.Directions[i];
                IChunk checkChunk = _map.GetChunk(coords);
                if (!checkChunk.IsStub)
                {
                    if (!checkChunk.IsReady)
                        return CheckChunksAroundResult.NotSurrounded;
                    continue;
                }
                requestChunksAround = true;
            }
            return requestChunksAround ? CheckChunksAroundResult.SurroundedWithStubs : CheckChunksAroundResult.Surrounded;
        }

        /// <summary>
        /// Forwards the chunklet controller's event to this controller's listeners.
        /// </summary>
        private void ChunkletsControllerOnChunkletBuiltFinished(Vector3i position)
        {
            var callback = ChunkletBuiltFinished;
            if (callback != null)
                callback.Invoke(position);
        }

        private void ChunkletsControllerOnChunkletNearPlayerStateChanged(Vector3i position, bool nearPlayer)
        {
            var callback = ChunkletNearPlayerStateChanged;
            if (callback != null)
                callback.Invoke(position, nearPlayer);
        }

        /// <summary>
        /// Queues one Dispose task per chunklet, then one for the chunk itself. Each task checks
        /// IsDisposed and IsStub again because the chunk may have changed before the task runs. The
        /// loop index is copied into a local so that each closure keeps its own value instead of
        /// the shared loop variable.
        /// </summary>
        private void DisposeChunk(IChunk chunk)
        {
            if (chunk.IsDisposed || chunk.IsStub)
                return;

            for (int i = 0; i < chunk.Chunklets.Length; i++)
            {
                int index = i;
                _threadController.AddTaskToMainThread(() =>
                {
                    if (chunk.IsDisposed || chunk.IsStub)
                        return;

                    chunk.Chunklets[index].Dispose();
                }, false, TaskType.Dispose);
            }

            _threadController.AddTaskToMainThread(() =>
            {
                if (chunk.IsDisposed || chunk.IsStub)
                    return;

                chunk.Dispose();
                // Listeners learn of the disposal only after the chunk has actually been disposed
                // on the main thread.
                OnDisposedChunk(chunk.Position);
            }, false, TaskType.Dispose);
        }

        /// <summary>
        /// Collects the chunk at pos and its four non-stub neighbours that have chunklets, sorted
        /// by Check4ChunksAround. First holds chunks whose neighbours are all ready, and Second
        /// holds chunks bordered by stubs. NotSurrounded chunks are left out so that they wait for
        /// their neighbours.
        /// </summary>
        private Couple<List<IChunk>, List<IChunk>> GetNeighborChunks(Vector2i pos)
        {
            var neighborChunks = new Couple<List<IChunk>, List<IChunk>>
            {
                First = new List<IChunk>(),
                Second = new List<IChunk>()
            };
            switch (Check4ChunksAround(pos))
            {
                case CheckChunksAroundResult.Surrounded:
                    neighborChunks.First.Add(_map.GetChunk(pos));
                    break;
                case CheckChunksAroundResult.SurroundedWithStubs:
                    neighborChunks.Second.Add(_map.GetChunk(pos));
                    break;
            }

            for (int i = 0; i < Vector2i.Directions.Length; i++)
            {
                Vector2i neighborChunkPos = pos + Vector2i.Directions[i];
                IChunk neighborChunk = _map.GetChunk(neighborChunkPos);
                if (neighborChunk.IsStub || neighborChunk.Chunklets == null)
                    continue;

                switch (Check4ChunksAround(neighborChunkPos))
                {
                    case CheckChunksAroundResult.Surrounded:
                        neighborChunks.First.Add(neighborChunk);
                        break;
                    case CheckChunksAroundResult.SurroundedWithStubs:
                        neighborChunks.Second.Add(neighborChunk);
                        break;
                }
            }
            return neighborChunks;
        }

        /// <summary>
        /// Scans every cell from MinChunk to MaxChunk inclusive and stops at the first chunk that
        /// is not ready.
        /// </summary>
        private TeleportChunkLoadState IsAllChunksLoaded()
        {
            for (int x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
            {
                for (int z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    IChunk chunk = _map.GetChunk(new Vector2i(x, z));
                    if (!chunk.IsReady)
                        return TeleportChunkLoadState.NotAllChunksLoaded;
                }
            }
            return TeleportChunkLoadState.AllChunkLoaded;
        }

        /// <summary>
        /// Counts as movement only when the block position differs and the chunklet cell differs
        /// too. Steps inside one chunklet are ignored, and the cheap equality test short-circuits
        /// the common no-move case.
        /// </summary>
        private bool IsPlayerTransformChanged(Vector3i previousPlayerPosition3I)
        {
            return previousPlayerPosition3I != _playerController.Position3I &&
                   Chunklet.ToChunkletPosition(previousPlayerPosition3I) !=
                   Chunklet.ToChunkletPosition(_playerController.Position3I);
        }

        private void OnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            var callback = AllRequestedChunksLoaded;
            if (callback != null)
                callback(teleportChunkLoadState);
        }

        /// <summary>
        /// Regular handler once the initial load is done. It stores the chunk, announces the
        /// metadata, resolves a pending teleport or checks whether everything has loaded, then
        /// rebuilds the arriving chunk and its neighbours, since their readiness decides what may
        /// be built.
        /// </summary>
        private void ContentProviderOnChunkSet(IChunk chunk)
        {
            SetChunk(chunk);
            OnUpdatedChunkMetadata(chunk.Position);
            
            // check for subscription resolution
            if (_teleportChunkWaiting.HasValue && chunk.Position.Equals(_teleportChunkWaiting.Value))
            {
                OnAllRequestedChunksLoaded(TeleportChunkLoadState.FirstChunkLoaded);
                _teleportChunkWaiting = null;
            }
            else
                CheckWhetherAllRequestedChunksLoaded();

            Vector3i playerPosOnChunklets = Chunklet.ToChunkletPosition(_playerController.Position3I);
            Bounds3i lookBounds = new Bounds3i(playerPosOnChunklets, _lookDistance);
            Couple<List<IChunk>, List<IChunk>> neighborChunks = GetNeighborChunks(chunk.Position);
            // Chunks bordered by stubs go through the look-bounds test only.
            for (int i = 0; i < neighborChunks.Second.Count; i++)
            {
                BuildChunklets(neighborChunks.Second[i], lookBounds);
            }

            // Fully surrounded chunks rebuild every chunklet: those without a mesh pass the
            // look-bounds test, and those with a mesh are simply marked dirty again.
            for (int i = 0; i < neighborChunks.First.Count; i++)
            {
                IChunk neighborChunk = neighborChunks.First[i];
                for (int j = 0; j < neighborChunk.Chunklets.Length; j++)
                {
                    IChunklet chunklet = neighborChunk.Chunklets[j];
                    if (chunklet.IsMeshEmpty)
                        BuildChunklet(chunklet, lookBounds);
                    else
                        chunklet.SetDirty();
                }
            }

            // Chunks arriving while the highlight is on must match the chunks already grayed out.
            if (_isGrayscaleChunks && chunk.RentStatus != ChunkRentStatus.RentedByCurrentPlayer)
                chunk.IsGrayscale = true;
        }

        private void OnDisposedChunk(Vector2i chunkPosition)
        {
            var callback = DisposedChunk;
            if (callback != null)
                callback.Invoke(chunkPosition);
        }

        private void OnInitialBuildChunksCompleted()
        {
            var callback = InitialBuildChunksCompleted;
            if (callback != null)
                callback();
        }

        /// <summary>
        /// Handler during the initial load. It counts down the pending chunks, reports progress on
        /// the main thread and, at zero, hands further arrivals to ContentProviderOnChunkSet and
        /// starts the initial build.
        /// </summary>
        private void ChunkProviderOnInitialChunkSet(IChunk chunk)
        {
            _initialChunksPendingCount--;
            SetChunk(chunk);
            OnUpdatedChunkMetadata(chunk.Position);

            _threadController.AddTaskToMainThread(() =>
            {
                // Progress is the received share scaled to 95, leaving the last 5 to
                // InitialBuildChunklets. Example: 25 expected and 10 pending gives ceil(15 * 100 /
                // 25) = 60, then 95 * 60 / 100 = 57. The pending count is read when the task runs,
                // not when it was queued.
                int currentPercent = MathU.CeilToInt((_maxChunkCount - _initialChunksPendingCount)*100/(float)_maxChunkCount);
                int scaledPercent = 95 * currentPercent / 100;
                if (scaledPercent != _currentProgressBarValue)
                {
                    OnProgressBarValueChanged(scaledPercent - _currentProgressBarValue);
                    _currentProgressBarValue = scaledPercent;
                }
             });
            Logger.Log(Logger.LogComponents.Network, "Initial set chunk: " + chunk.Position + " count leaves: " + _initialChunksPendingCount);

            // The handler swap comes before InitialBuildChunklets so that chunks arriving from now
            // on take the regular path.
            if (_initialChunksPendingCount == 0)
            {
                _chunkContentProvider.ChunkSet -= ChunkProviderOnInitialChunkSet;
                _chunkContentProvider.ChunkSet += ContentProviderOnChunkSet;
                InitialBuildChunklets();

                chunk = _map.GetChunk(_playerController.ChunkPosition);
                CheckWhetherRentedChunksIntoLookRadius();
                if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer && EnableAutoHighlightMyChunks)
                    HighlightPlayersRentedChunks(true);
            }
        }

        private void OnProgressBarValueChanged(int diff)
        {
            var callback = ProgressBarValueChanged;
            if (callback != null)
                callback(diff);
        }

        private void OnRentedChunksInLookRadiusChanged(bool existRented)
        {
            var callback = RentedChunksInLookRadiusChanged;
            if (callback != null)
                callback(existRented);
        }

        /// <summary>
        /// Updates for disposed chunks are dropped.
        /// </summary>
        private void ChunkMetadataContentProviderOnChunkMetadataUpdated(Vector2i chunkPos, protocol.pChunkDataEvent chunkData)
        {
            IChunk chunk = _map.GetChunk(chunkPos);
            if (chunk.IsDisposed)
                return;
            
            _map.UpdateChunkMetadata(chunk, chunkData.is_spawn, chunkData.is_rentable, chunkData.renter_id,
                chunkData.rent_time_left);
            OnUpdatedChunkMetadata(chunkPos);
        }

        /// <summary>
        /// Centres on the middle of the map bounds, truncated, and walks square rings outwards.
        /// Ring i adds 8 * i positions (four sides of 2i), so radius r visits (2r + 1)² cells, 9
        /// for r = 1. PrepareChunkForLoading decides which cells are requested. The subscription
        /// cap is checked after each ring.
        /// </summary>
        private void RequestChunks(bool allChunks = false)
        {
            int chunkPosX = (int) ((_map.MinChunk.X + _map.MaxChunk.X)/2f);
            int chunkPosZ = (int) ((_map.MinChunk.Z + _map.MaxChunk.Z)/2f);
            
            var loadChunks = new List<Vector2i>();
            var chunkPos = new Vector2i(chunkPosX, chunkPosZ);
            if (PrepareChunkForLoading(allChunks, chunkPos))
                loadChunks.Add(chunkPos);

            for (int i = 1; i <= _lookDistance; i++)
            {
                for (int j = -i; j < i; j++)
                {
                    chunkPos = new Vector2i(chunkPosX - i, chunkPosZ + j);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);
                    chunkPos = new Vector2i(chunkPosX + i, chunkPosZ - j);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);
                    chunkPos = new Vector2i(chunkPosX - j, chunkPosZ - i);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);
                    chunkPos = new Vector2i(chunkPosX + j, chunkPosZ + i);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);
                }

                // When the cap is exceeded, the method logs, reports and raises
                // MaxChunksCountExceeded, then returns before subscribing anything. Placeholders
                // created for this call stay in the map.
                if (_subscribedChunksCount > _maxChunkCount)
                {
                    var reportText =
                        string.Format("max chunks count exceeded: {0} > {1}", _subscribedChunksCount, _maxChunkCount);
                    Logger.LogError(reportText);
                    Logger.LogError("Chunks bounds: " + _map.Chunks);
                    var chunksString = string.Empty;
                    for (int k = 0; k < loadChunks.Count; k++)
                    {
                        chunksString += loadChunks[k] + ",";
                    }
                    Logger.LogError("Subscribe chunks list: " + chunksString.Remove(chunksString.Length - 1));
                    ProblemReportSender.SendReportAProblem(reportText);
                    OnMaxChunksCountExceeded();
                    return;
                }
            }
            SubscribeChunks(loadChunks);
        }

        /// <summary>
        /// Cells outside the grid are rejected. An empty cell gets a new placeholder from the
        /// content provider, is stored and counted. An existing chunk is requested again only when
        /// allChunks is set. A cell that is requested is marked not ready so that IsAllChunksLoaded
        /// waits for it.
        /// </summary>
        private bool PrepareChunkForLoading(bool allChunks, Vector2i position)
        {
            if (!_map.Chunks.IsCorrectIndex(position.X, position.Z))
                return false;

            IChunk chunk = _map.Chunks.Get(position);
            if (chunk == null)
            {
                chunk = _chunkContentProvider.Create(position);
                _map.SetChunk(chunk);
                _subscribedChunksCount++;
            }
            else if (!allChunks)
                return false;

            chunk.IsReady = false;
            return true;
        }

        /// <summary>
        /// An empty list sends no request but still replaces the recorded list.
        /// </summary>
        private void SubscribeChunks(List<Vector2i> loadChunks)
        {
            if (loadChunks.Count > 0)
            {
                _processActionService.SubscribeChunksAction(loadChunks);
            }
            _lastSubscribingChunks = loadChunks;
        }

        private void OnMaxChunksCountExceeded()
        {
            var callback = MaxChunksCountExceeded;
            if (callback != null)
                callback.Invoke();
        }
        #region IMapController
        /// <summary>
        /// Queued as a critical main-thread task, so the flag and counter reset happens later
        /// rather than on return.
        /// </summary>
        public void Reset()
        {
            _threadController.AddTask(() =>
            {
                _chunkletsController.IsAllInitialChunksBuilt = false;
                _subscribedChunksCount = 0;
            }, Priority.MainThread, TaskType.Critical, false);
        }

        /// <summary>
        /// Disposes the chunks the map reports for the new bounds, then resizes the grid and raises
        /// MapUpdated. The positions are returned so that the caller can unsubscribe them.
        /// </summary>
        private List<Vector2i> Resize(Bounds2i loadBounds)
        {
            List<Vector2i> oldChunks = _map.GetOldChunks(loadBounds.Min, loadBounds.Max);
            for (int i = 0; i < oldChunks.Count; i++)
            {
                IChunk chunk = _map.GetChunk(oldChunks[i]);
                DisposeChunk(chunk);
            }

            // Resize chunks list bounds
            _map.Resize(loadBounds);
            OnMapUpdated();
            return oldChunks;
        }

        /// <summary>
        /// A ready chunk already at the position is disposed before being overwritten. A
        /// placeholder that is not ready is replaced without disposal. The new chunk is then marked
        /// ready.
        /// </summary>
        private void SetChunk(IChunk chunk)
        {
            IChunk existChunk = _map.Chunks.Get(chunk.Position);
            // if map already have this chunk, than destroy and create new
            if (existChunk != null && existChunk.IsReady)
            {
                DisposeChunk(existChunk);
            }

            _map.SetChunk(chunk);
            chunk.IsReady = true;
        }

        /// <summary>
        /// Lowers the subscription count by the number of positions. Like SubscribeChunks, it
        /// records the list even when nothing is sent.
        /// </summary>
        private void UnsubscribeOldChunks(List<Vector2i> oldChunks)
        {
            _subscribedChunksCount -= (short) oldChunks.Count;
            if (oldChunks.Count > 0)
            {
                _processActionService.UnsubscribeChunksAction(oldChunks);
            }
            _lastUnsubscribingChunks = oldChunks;
        }

        /// <summary>
        /// Does nothing until Initialize has set the player.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (_playerController == null)
                return;

            if (_playerController.Enabled && IsPlayerTransformChanged(_lastTransform))
            {
                Vector3i p3I = _playerController.Position3I;

                // A full rebuild runs when the player stays on the same chunklet level or crosses
                // into another chunk. Only a vertical move to another chunklet level inside the
                // same chunk, for example from level 2 to 3, takes the cheaper path that re-tests
                // chunklets against the moved look bounds.
                if ((Chunklet.ToChunkletPosition(_lastTransform)
                     - Chunklet.ToChunkletPosition(_playerController.Position3I)).Y == 0 ||
                    Chunk.ToChunkPosition(_lastTransform) - _playerController.ChunkPosition != Vector2i.Zero)
                {
                    Rebuild();
                    CheckWhetherNearbyChunksAreMine();
                }
                else
                {
                    Vector3i playerPosOnChunklets = Vector3i.Unity2MapPosition(_playerController.Position);
                    Bounds3i lookBounds = new Bounds3i(Chunklet.ToChunkletPosition(playerPosOnChunklets),
                        _lookDistance);

                    for (int x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
                    {
                        for (int z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                        {
                            IChunk chunk = _map.GetChunk(new Vector2i(x, z));
                            if (chunk.IsStub || chunk.IsDisposed)
                                continue;

                            BuildChunklets(chunk, lookBounds);
                        }

                    }
                }
                // Stored only on detected movement, so small steps add up against the old
                // reference until the chunklet cell changes.
                _lastTransform = p3I;
            }
        }

        private void OnHighlightPlayerRentedChunksChanged(bool highlighted)
        {
            var callback = HighlightPlayerRentedChunksChanged;
            if (callback != null)
                callback.Invoke(highlighted);
        }

        private void OnUpdatedChunkMetadata(Vector2i chunkPosition)
        {
            var callback = UpdatedChunkMetadata;
            if (callback != null)
                callback(chunkPosition);
        }

        private void OnMapUpdated()
        {
            var callback = MapUpdated;
            if (callback != null)
                callback();
        }
        #endregion

        #region Interfaces Implementation
        /// <summary>
        /// Detaches both ChunkSet handlers, whichever one is attached, destroys the chunklet
        /// controller and queues disposal of every chunk in the grid. The finally block runs even
        /// on the early return or an exception: it queues Reset, marks the map as left and drops
        /// queued RebuildMap tasks.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _chunkContentProvider.ChunkSet -= ContentProviderOnChunkSet;
                _chunkContentProvider.ChunkSet -= ChunkProviderOnInitialChunkSet;
                _chunkContentProvider.ChunkMetadataUpdated -= ChunkMetadataContentProviderOnChunkMetadataUpdated;
                _chunkletsController.Destroy();
                if (_map.Chunks == null)
                    return;
                
                for (int x = 0; x < _map.Chunks.GridArray.GetLength(0); x++)
                {
                    for (int y = 0; y < _map.Chunks.GridArray.GetLength(1); y++)
                    {
                        IChunk chunk = _map.Chunks.GridArray[x, y];
                        if (chunk != null)
                            DisposeChunk(chunk);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                Reset();
                _playerMapJoined = false;
                _threadController.Clear(TaskType.RebuildMap);
            }
        }

        public void EnableChunkletsRenderer(bool enable)
        {
            _chunkletsController.EnableChunkletsRenderer(enable);
        }

        /// <summary>
        /// Runs only once the map is joined. It sets progress to 95, then on the main thread builds
        /// chunks in rings around the player's chunk, spread over five tasks that each add 1
        /// percent, so the bar ends at 100.
        /// </summary>
        public void InitialBuildChunklets()
        {
            if (!_playerMapJoined)
                return;

            _chunkletsController.Reset();
            _threadController.AddTaskToMainThread(() =>
            {
                var progress = 95;
                if (_currentProgressBarValue != progress)
                {
                    OnProgressBarValueChanged(progress - _currentProgressBarValue);
                    _currentProgressBarValue = progress;
                }
            });

            _threadController.AddTaskToMainThread(() =>
            {
                // Announces that all chunks have loaded before any building starts.
                OnAllRequestedChunksLoaded(TeleportChunkLoadState.AllChunkLoaded);

                Vector3i playerPos3I = _playerController.Position3I;
                Vector3i playerPosOnChunklets = Chunklet.ToChunkletPosition(playerPos3I);
                Vector2i playerPos2I = Chunk.ToChunkPosition(playerPos3I);
                Bounds3i lookBounds = new Bounds3i(playerPosOnChunklets, _lookDistance);

                int chunkCount = _loadDistance;
                List<Vector2i> chunksPosList = new List<Vector2i> {playerPos2I};
                for (int i = 1; i <= chunkCount; i++)
                {
                    for (int j = -i; j < i; j++)
                    {
                        chunksPosList.Add(playerPos2I + new Vector2i(-i, j));
                        chunksPosList.Add(playerPos2I + new Vector2i(i, -j));
                        chunksPosList.Add(playerPos2I + new Vector2i(-j, -i));
                        chunksPosList.Add(playerPos2I + new Vector2i(j, i));
                    }
                }

                // Task k (k from 0 to 4) builds up to floor(count / 5 * k) entries, so these tasks
                // cover only four fifths of the list. Example: 25 positions give limits 0, 5, 10,
                // 15 and 20. The tasks share indexChunksPosList, so each one resumes where the
                // previous one stopped.
                float chunksCountToBuildPerPercent = chunksPosList.Count / 5f / 1f;
                int indexChunksPosList = 0;
                for (int i = 0; i < 5; i++)
                {
                    int percent = i;
                    _threadController.AddTask(() =>
                    {
                        int maxIndexChunksPosListToBuild = MathU.Min(
                                (int)(chunksCountToBuildPerPercent * percent), chunksPosList.Count);

                        while (indexChunksPosList < maxIndexChunksPosListToBuild)
                        {
                            BuildChunk(chunksPosList[indexChunksPosList++], lookBounds);
                        }

                        OnProgressBarValueChanged(1);
                    }, Priority.MainThread, TaskType.Default, false);
                }


                // The final task rechecks the joined flag because Destroy may have run in the
                // meantime. The leftover entries, 5 of 25 in the example, only pass the
                // look-bounds test through BuildChunklet rather than a direct build.
                _threadController.AddTask(() =>
                {
                    if (!_playerMapJoined)
                        return;
                    OnInitialBuildChunksCompleted();
                    _chunkletsController.IsAllInitialChunksBuilt = true;

                    // Render remaining chunklets
                    for (int i = indexChunksPosList; i < chunksPosList.Count; i++)
                    {
                        IChunk chunk = _map.GetChunk(chunksPosList[i]);
                        for (int j = 0; j < chunk.Chunklets.Length; j++)
                        {
                            BuildChunklet(chunk.Chunklets[j], lookBounds);
                        }
                    }
                }, Priority.MainThread, TaskType.Default, false);
            });
        }

        /// <summary>
        /// Needs SetLookRadius, usually through JoinMap, to have set _loadDistance first. It sizes
        /// the grid to the square around the player's chunk, places the player, fills every cell
        /// with a placeholder and counts them as pending before attaching the initial-load handler.
        /// Server-supplied positions go through SyncChunkPositions with forced requests. Otherwise
        /// the square is subscribed directly.
        /// </summary>
        public void Initialize(IPlayerController playerController, protocol.pMapPosition playerPosition, int maxLookRadius, List<protocol.pChunkPosition> pChunkPositions = null)
        {
            _playerController = playerController;
            _currentProgressBarValue = 0;
            Vector2i playerChunkPos = playerPosition.chunk_position;

            // Init bounds
            var chunkPositions = new List<Vector2i>();
            for (int i = -_loadDistance; i <= _loadDistance; i++)
            {
                for (int j = -_loadDistance; j <= _loadDistance; j++)
                {
                    Vector2i position = playerChunkPos + new Vector2i(i, j);
                    if (!chunkPositions.Contains(position))
                        chunkPositions.Add(position);
                }
            }
            
            _map.Init(playerChunkPos + new Vector2i(-_loadDistance, -_loadDistance), playerChunkPos + new Vector2i(_loadDistance, _loadDistance), maxLookRadius);

            _chunkletsController.Initialize(_loadDistance);

            Vector3 playerWorldPosition = Chunk.ToWorldPosition(playerPosition);
            _playerController.SetPosition(playerWorldPosition);
            _playerController.SetRotation(playerPosition.pitch, playerPosition.yaw);

            for (int i = 0; i < chunkPositions.Count; i++)
            {
                _map.SetChunk(_chunkContentProvider.Create(chunkPositions[i]));
            }

            // All of the square is pending at first. Radius 5 gives 121.
            _subscribedChunksCount = (short) chunkPositions.Count;
            _initialChunksPendingCount = _subscribedChunksCount;

            _chunkContentProvider.ChunkSet += ChunkProviderOnInitialChunkSet;
            _chunkContentProvider.ChunkMetadataUpdated += ChunkMetadataContentProviderOnChunkMetadataUpdated;

            _processActionService.SetGameState(GameState.OnMap);
            if (pChunkPositions != null)
                SyncChunkPositions(pChunkPositions, true);
            else
                SubscribeChunks(chunkPositions);
            _playerMapJoined = true;
        }
        
        /// <summary>
        /// The radius is set first because it sizes the content provider and chunklet controller
        /// and the later load square.
        /// </summary>
        public void JoinMap(int chunkletLookRadius, Vector2i? position, bool restoreLastPosition = true)
        {
            SetLookRadius(chunkletLookRadius);
            if (!position.HasValue)
                _processActionService.JoinMapAction(restoreLastPosition);
            else
                _processActionService.JoinMapAction(position.Value);
        }

        public void LeaveMap()
        {
            if (_playerMapJoined)
                _processActionService.LeaveMapAction();
        }

        /// <summary>
        /// LoadBounds is captured now, not when the task runs. The RebuildMap task type lets
        /// Destroy and SubscribeChunk discard queued rebuilds.
        /// </summary>
        public void Rebuild()
        {
            var loadBounds = LoadBounds;
            _threadController.AddTask(() =>
            {
                if (!_playerMapJoined || _skipSubscribes)
                    return;

                List<Vector2i> oldChunks = Resize(loadBounds);
                UnsubscribeOldChunks(oldChunks);
                RequestChunks();
            }, Priority.Normal, TaskType.RebuildMap, false);
        }

        /// <summary>
        /// Clears IsBuilding first so that every chunk in view gets re-marked dirty, including
        /// chunklets whose builds were in progress.
        /// </summary>
        public void RebuildChunklets()
        {
            Vector3i playerPosOnChunklets = Chunklet.ToChunkletPosition(_playerController.Position3I);
            Bounds3i lookBounds = new Bounds3i(playerPosOnChunklets, _lookDistance);
            for (int x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
            {
                for (int z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    IChunk chunk = _map.GetChunk(new Vector2i(x, z));
                    if (chunk.IsStub || chunk.IsDisposed)
                        continue;
                    
                    for (int i = 0; i < chunk.Chunklets.Length; i++)
                    {
                        chunk.Chunklets[i].IsBuilding = false;
                        BuildChunklet(chunk.Chunklets[i], lookBounds);
                    }
                }
            }
        }

        /// <summary>
        /// Only chunklets that have a mesh and are not building get their lighting marked dirty.
        /// </summary>
        public void RebuildMapLight()
        {
            for (int x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
            {
                for (int z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    IChunk chunk = _map.GetChunk(new Vector2i(x, z));
                    if (chunk.IsStub || chunk.IsDisposed)
                        continue;

                    for (int i = 0; i < 16; i++)
                    {
                        IChunklet chunklet = chunk.Chunklets[i];
                        if (!chunklet.IsBuilding && !chunklet.IsMeshEmpty)
                            chunklet.SetLightDirty();
                    }
                }
            }
        }

        public void DumpMapStateToReport()
        {
            string[] array = new string[_lastUnsubscribingChunks.Count];
            for (int i = 0; i < _lastUnsubscribingChunks.Count; i++)
            {
                array[i] = _lastUnsubscribingChunks[i].ToString();
            }

            Logger.LogError(Logger.LogComponents.Map, "Last unsubscribing chunks list: " + string.Join(",", array));
            array = new string[_lastSubscribingChunks.Count];
            for (int i = 0; i < _lastSubscribingChunks.Count; i++)
            {
                array[i] = _lastSubscribingChunks[i].ToString();
            }
            Logger.LogError(Logger.LogComponents.Map, "Last subscribing chunks list: " + string.Join(",", array));
            Logger.LogError(Logger.LogComponents.Map, "LoadBounds: " + _map.Chunks);
        }

        /// <summary>
        /// Undoes the constructor's subscriptions and drops the content provider and action
        /// service. It has no dependent releasables to return.
        /// </summary>
        public IList<IReleasable> Release()
        {
            _chunkletsController.ChunkletBuiltFinished -= ChunkletsControllerOnChunkletBuiltFinished;
            _chunkletsController.ChunkletNearPlayerStateChanged -= ChunkletsControllerOnChunkletNearPlayerStateChanged;
            _chunkContentProvider = null;
            _timeController.Tick -= TimeControllerOnTick;
            _processActionService = null;
            return null;
        }

        /// <summary>
        /// Both distances take the same value. Radius 3 gives an edge of 7 and 49 chunks, the
        /// capacity passed to the provider and the chunklet controller.
        /// </summary>
        public void SetLookRadius(int chunkletLookRadius)
        {
            _lookDistance = _loadDistance = chunkletLookRadius;
            int edgeCount = _loadDistance * 2 + 1;
            _maxChunkCount = edgeCount * edgeCount;
            
            _chunkContentProvider.ResizeMap((uint) _maxChunkCount);
            _chunkletsController.ResizeMap((uint) _maxChunkCount);
        }

        /// <summary>
        /// Teleport path. It shrinks the grid to the current load bounds, drops queued rebuilds and
        /// unsubscribes, then runs the caller's action. If the target chunk is already present,
        /// FirstChunkLoaded fires at once. Otherwise a placeholder is created and subscribed, and
        /// ContentProviderOnChunkSet resolves the wait later.
        /// </summary>
        public void SubscribeChunk(Vector2i chunkPosition, Action delayedSubscription)
        {
            if (!_playerMapJoined)
                return;

            _skipSubscribes = true;
            var oldChunks = Resize(LoadBounds);
            _threadController.Clear(TaskType.RebuildMap);
            UnsubscribeOldChunks(oldChunks);

            delayedSubscription.Invoke();

            if (_map.IsChunkPresent(chunkPosition))
            {
                OnAllRequestedChunksLoaded(TeleportChunkLoadState.FirstChunkLoaded);
            }
            else
            {
                _map.SetChunk(_chunkContentProvider.Create(chunkPosition));
                _teleportChunkWaiting = chunkPosition;
                _subscribedChunksCount++;
                SubscribeChunks(new List<Vector2i> {chunkPosition});
            }
            
            // Taking the player's current position as the reference stops the next tick from
            // treating the teleport as movement and starting a rebuild.
            _lastTransform = _playerController.Position3I;
            _skipSubscribes = false;
        }

        /// <summary>
        /// Queues the request for the rest of the square around the new location, then turns on the
        /// highlight if the player landed on their own chunk.
        /// </summary>
        public void SubscribeChunksAfterTeleport()
        {
            _threadController.AddTask(() => RequestChunks(), Priority.Normal, TaskType.Default, false);
            IChunk chunk = _map.GetChunk(_playerController.ChunkPosition);
            if (chunk != null && chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer && EnableAutoHighlightMyChunks)
                HighlightPlayersRentedChunks(true);
        }

        /// <summary>
        /// Unsubscribes positions dropped by resizing to the current load bounds, plus any
        /// server-listed position outside the grid. With forceRequestChunks, every cell in the grid
        /// is requested again.
        /// </summary>
        public void SyncChunkPositions(List<protocol.pChunkPosition> pChunkPositions, bool forceRequestChunks = false)
        {
            _chunkletsController.Reset();
            var oldChunks = new List<Vector2i>();
            oldChunks.AddRange(Resize(LoadBounds));
            
            for (int i = 0; i != pChunkPositions.Count; i++)
            {
                var pChunkPosition = pChunkPositions[i];
                var chunkPosition = new Vector2i(pChunkPosition.x, pChunkPosition.z);

                if (!_map.IsCorrectChunkPosition(chunkPosition))
                    oldChunks.Add(chunkPosition);
            }
            
            UnsubscribeOldChunks(oldChunks);
            RequestChunks(forceRequestChunks);
        }
        #endregion
    }
}
