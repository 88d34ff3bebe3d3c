/*
 * Tracks client-side views of dropped items that server map-entity events create, move and
 * destroy. Live views are indexed twice, by network id and by chunklet position, and the handlers
 * keep both indexes in step, dropping a chunklet key once its list empties. The base pool's
 * lighting, visibility and clear passes are overridden to cover these views. Item animation runs
 * only near the player and is rechecked when the player enters another chunk. Thrown items' ids go
 * into a shared list that a one-shot timer empties later; the timer fires off the main thread, so
 * every access to that list here takes a lock on it.
 */
namespace Planet.Service.EntityPool
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;

    using Planet.Controller;
    using Planet.Controller.Audio;
    using Planet.Controller.Entity;
    using Planet.Controller.Environment;
    using Planet.Enums;
    using Planet.Enums.Thread;
    using Planet.Model.Atlas;
    using Planet.Model.Map;
    using Planet.Model.Map.Block;
    using Planet.Model.Map.Block.Builder;
    using Planet.Model.Map.Item;
    using Planet.Service.Network;
    using Planet.Tools;
    using Planet.Tools.Map;
    using Planet.Tools.Pool;
    using Planet.View.Entity;

    using protocol;

    using Uniject;
    using Uniject.Impl;

    using UnityEngine;

    public class SurvivalEntityPoolService : EntityPoolService, ISurvivalEntityPoolService
    {
        #region Constants

        public const string DroppableItemsHolderName = "Entities/DroppableItems";

        #endregion //Constants

        #region Fields

        /// <summary>
        /// Maps a chunklet position to the views whose current position lies in it. Lists are
        /// created holding one view, and a key is removed once a removal or a move empties its
        /// list, so the light and animation passes never walk empty entries.
        /// </summary>
        private readonly Dictionary<Vector3i, List<IDroppableItemView>> _droppableItemsInChunklets;

        /// <summary>
        /// Maps a network id to its view; this is the index the event handlers and pickup consult
        /// first, and an id missing here makes move, remove and pickup requests return without
        /// effect.
        /// </summary>
        private readonly Dictionary<long, IDroppableItemView> _droppableItemsPool;

        private readonly IItemBuilder _itemBuilder;

        private readonly IItemSet _itemSet;

        private readonly IAtlasResources _atlasResources;

        /// <summary>
        /// The chunk the player was last seen in; each transform change is compared against it so
        /// the animation pass runs only when the player actually enters another chunk.
        /// </summary>
        private Vector2i _playerChunkPosition;

        #endregion //Fields

        #region Constructors

        public SurvivalEntityPoolService(
            [Resource(
                "Prefabs/Entity/Entities", 
                Name = "Entities", 
                ScenePath = "", 
                DontCreateDuplicates = true)] TestableGameObject obj, 
            IEntityFactory entityFactory, 
            IProcessEventService processEventService, 
            IEnvironmentController environmentController, 
            IItemSet itemSet, 
            IAtlasResources atlasResources, 
            IItemBuilder itemBuilder, 
            IGameObjectPoolFactory gameObjectPoolFactory, 
            IPlayerController playerController, 
            IThreadController threadController, 
            IAudioController audioController)
            : base(
                  obj, 
                  entityFactory, 
                  processEventService, 
                  environmentController, 
                  gameObjectPoolFactory, 
                  playerController, 
                  threadController, 
                  audioController)
        {
            _atlasResources = atlasResources;
            _itemBuilder = itemBuilder;
            _itemSet = itemSet;

            // The list instance doubles as the lock object for all reads and writes of it in this
            // class.
            DropItemsLockedForPickUp = new List<long>();

            _droppableItemsPool = new Dictionary<long, IDroppableItemView>();
            _droppableItemsInChunklets = new Dictionary<Vector3i, List<IDroppableItemView>>();
        }

        #endregion //Constructors

        #region Properties

        public List<long> DropItemsLockedForPickUp { get; set; }

        /// <summary>
        /// Returns the live index rather than a copy, so callers see, and can alter, the same lists
        /// this service maintains.
        /// </summary>
        public Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems
        {
            get
            {
                return _droppableItemsInChunklets;
            }
        }

        /// <summary>
        /// The live id index, exposed the same way as DroppableItems.
        /// </summary>
        public Dictionary<long, IDroppableItemView> DroppableItemsPool
        {
            get
            {
                return _droppableItemsPool;
            }
        }

        #endregion Properties

        #region Methods

        #region Public

        /// <summary>
        /// Enabling lets each view decide its own visibility through CheckVisibility, whereas
        /// disabling hides every view unconditionally.
        /// </summary>
        public override void EnableEntityRenderers(bool enable)
        {
            base.EnableEntityRenderers(enable);
            if (enable)
            {
                foreach (KeyValuePair<long, IDroppableItemView> pair in _droppableItemsPool)
                {
                    pair.Value.CheckVisibility();
                }
            }
            else
            {
                foreach (KeyValuePair<long, IDroppableItemView> pair in _droppableItemsPool)
                {
                    pair.Value.Disable();
                }
            }
        }

        /// <summary>
        /// Base entities are relit first, then each chunklet that holds items goes through the
        /// per-chunklet overload below.
        /// </summary>
        public override void UpdateEntityLight()
        {
            base.UpdateEntityLight();

            foreach (KeyValuePair<Vector3i, List<IDroppableItemView>> pair in _droppableItemsInChunklets)
            {
                UpdateEntityLight(pair.Key);
            }
        }

        public override void CheckVisibilityEntity(Vector3i position, bool nearPlayer)
        {
            base.CheckVisibilityEntity(position, nearPlayer);
            // Items in the given chunklet follow nearPlayer directly and bypass their own
            // visibility check; chunklets without items are skipped.
            if (_droppableItemsInChunklets.ContainsKey(position))
            {
                var droppableItem = _droppableItemsInChunklets[position];
                for (var i = 0; i < droppableItem.Count; i++)
                {
                    if (nearPlayer)
                    {
                        droppableItem[i].Enable();
                    }
                    else
                    {
                        droppableItem[i].Disable();
                    }
                }
            }
        }

        public void ClearChunkEntities(Vector2i chunkPosition)
        {
            // The work is queued to the main thread through the thread controller, so removal
            // happens when that task runs, not during this call.
            ThreadController.AddTaskToMainThread(
                () =>
                    {
                        // Keys are copied to an array first because removing from a Dictionary
                        // while enumerating it would throw.
                        var droppableItemsPoolKeys = _droppableItemsPool.Keys.ToArray();
                        for (var i = 0; i < droppableItemsPoolKeys.Length; i++)
                        {
                            // Pool entries are matched by the chunk position stored on the item
                            // and are only dropped from the id index here; their views are
                            // destroyed by the chunklet loop below when they are indexed under
                            // that column.
                            if (_droppableItemsPool[droppableItemsPoolKeys[i]].DroppableItem.ChunkPosition == chunkPosition)
                            {
                                _droppableItemsPool.Remove(droppableItemsPoolKeys[i]);
                            }
                        }

                        var droppableItemsInChunkletsKeys = _droppableItemsInChunklets.Keys.ToArray();
                        for (var i = 0; i < droppableItemsInChunkletsKeys.Length; i++)
                        {
                            // Chunklet keys match on X and Z only, so the whole vertical column
                            // goes: for chunk (3, 5), the keys (3, 0, 5) and (3, 7, 5) both match
                            // while (4, 0, 5) does not.
                            if (droppableItemsInChunkletsKeys[i].X == chunkPosition.X && droppableItemsInChunkletsKeys[i].Z == chunkPosition.Z)
                            {
                                foreach (var droppableItemView in _droppableItemsInChunklets[droppableItemsInChunkletsKeys[i]])
                                {
                                    droppableItemView.Destroy();
                                }

                                _droppableItemsInChunklets.Remove(droppableItemsInChunkletsKeys[i]);
                            }
                        }
                    }, 
                    false, 
                    TaskType.Default);
        }

        /// <summary>
        /// DelayedUnlockItemPickup unlocks the drop item for pickup after certain amount of time
        /// </summary>
        public void DelayedUnlockItemPickup(long id, double dropItemUnlockInterval = 3000)
        {
            // Each call creates its own System.Timers.Timer, whose Interval is in milliseconds, so
            // the default unlocks 3 seconds later. Elapsed runs on a thread-pool thread, hence the
            // lock, and the handler stops the timer so it fires once.
            var unlockDropItemTimer = new Timer
                                          {
                                              Interval = dropItemUnlockInterval
                                          };

            unlockDropItemTimer.Elapsed += (o, e) =>
            {
                lock (DropItemsLockedForPickUp)
                {
                    // The id may already be gone, for example after PickUpDropItem removed it, and
                    // in that case nothing changes.
                    if (DropItemsLockedForPickUp.Contains(id))
                    {
                        DropItemsLockedForPickUp.Remove(id);
                    }
                }

                unlockDropItemTimer.Stop();
            };

            unlockDropItemTimer.Start();
        }

        public void PickUpDropItem(long id, long sourcePlayerId)
        {
            // Unknown ids, including items already picked up or removed, are ignored.
            if (!_droppableItemsPool.ContainsKey(id))
            {
                return;
            }

            // Pickup clears any pending lock for the id itself, so the later timer callback finds
            // nothing to remove.
            lock (DropItemsLockedForPickUp)
            {
                if (DropItemsLockedForPickUp.Contains(id))
                {
                    DropItemsLockedForPickUp.Remove(id);
                }
            }

            // The view leaves both indexes before it starts flying, so move or remove events for
            // this id that arrive during the flight return early.
            var item = RemoveReferencesToDroppableItem(id);

            item.MovementCompleted += OnMovementCompleted;
            // Flies to the collecting entity, falling back to the item's own position, half a
            // block above it. The view is destroyed when it arrives.
            item.MoveTo(GetLivingEntityPositionById(sourcePlayerId, item.DroppableItem.Position) + Vector3.up / 2f, Obj.Transform.Rotation.eulerAngles);
        }

        public override void CheckVisibilityEntities()
        {
            // Cached before the base pass so the transform handler compares later chunk positions
            // against the current one.
            _playerChunkPosition = PlayerController.ChunkPosition;

            base.CheckVisibilityEntities();

            // Item visibility is rechecked only while renderers are on; the animation pass below
            // runs either way.
            if (EntityRenderersEnabled)
            {
                foreach (var id in _droppableItemsPool.Keys)
                {
                    _droppableItemsPool[id].CheckVisibility();
                }
            }

            CheckAnimationDroppableItems();
        }

        public override void UpdateEntityLight(Vector3i chunkletPosition)
        {
            // Each item gets a light level from its own block position rather than from the
            // chunklet as a whole.
            base.UpdateEntityLight(chunkletPosition);

            if (_droppableItemsInChunklets.ContainsKey(chunkletPosition))
            {
                var droppableItems = _droppableItemsInChunklets[chunkletPosition];
                for (var i = 0; i < droppableItems.Count; i++)
                {
                    ChangeEntityLightLevel(droppableItems[i], droppableItems[i].DroppableItem.Position3I);
                }
            }
        }

        #endregion Public

        #region Private

        private IDroppableItemView RemoveReferencesToDroppableItem(long id)
        {
            // The id must be in the pool, because the indexer throws otherwise, and both callers
            // check this first. The chunklet is derived from the item's current position. Its list
            // entry is removed and an emptied list drops the key. The view is returned so the
            // caller can choose between destroying it and letting it finish a movement.
            var droppableItem = _droppableItemsPool[id];
            var chunkletPosition = Chunklet.ToChunkletPosition(droppableItem.DroppableItem.Position3I);

            Logger.Log(
                Planet.Tools.Logger.LogComponents.Blocks, 
                "EntityPoolService - Before RemoveReferencesToDroppableItem id: " + id + "; _droppableItemsPool.contains: "
                + _droppableItemsPool.ContainsKey(id) + "; _droppableItemsInChunklets.ContainsKey(chunkletPosition): "
                + _droppableItemsInChunklets.ContainsKey(chunkletPosition));

            _droppableItemsPool.Remove(id);

            // Each check here is tolerant: an item absent from its chunklet list still leaves the
            // id index.
            if (_droppableItemsInChunklets.ContainsKey(chunkletPosition))
            {
                var droppableItems = _droppableItemsInChunklets[chunkletPosition];
                if (droppableItems.Contains(droppableItem))
                {
                    droppableItems.Remove(droppableItem);
                    if (droppableItems.Count == 0)
                    {
                        _droppableItemsInChunklets.Remove(chunkletPosition);
                    }
                }
            }

            Logger.Log(
                Planet.Tools.Logger.LogComponents.Blocks, 
                "EntityPoolService - Before RemoveReferencesToDroppableItem id: " + id + "; _droppableItemsPool.contains: "
                + _droppableItemsPool.ContainsKey(id) + "; _droppableItemsInChunklets.ContainsKey(chunkletPosition): "
                + _droppableItemsInChunklets.ContainsKey(chunkletPosition));

            return droppableItem;
        }

        /// <summary>
        /// Destroys a view once its final movement ends; this is used for pickups and for removals
        /// of items that are still moving.
        /// </summary>
        private void OnMovementCompleted(IEntityView dropItem)
        {
            dropItem.Destroy();
        }

        protected override void ClearEntityPools()
        {
            // Views are destroyed before both indexes are cleared, and the base pools are cleared
            // last.
            foreach (var item in _droppableItemsPool.Values)
            {
                item.Destroy();
            }

            _droppableItemsPool.Clear();
            _droppableItemsInChunklets.Clear();

            base.ClearEntityPools();
        }

        protected override void Subscribe()
        {
            // Must be paired with Unsubscribe, because a second += without the matching -= would
            // make each handler run twice per event.
            ProcessEventService.MapEntityAdded += ProcessEventServiceOnMapEntityAdded;
            ProcessEventService.MapEntityMoved += ProcessEventServiceOnMapEntityMoved;
            ProcessEventService.MapEntityThrown += ProcessEventServiceOnMapEntityThrown;
            ProcessEventService.MapEntityRemoved += ProcessEventServiceOnMapEntityRemoved;
            PlayerController.TransformChanged += PlayerControllerOnTransformChanged;
            base.Subscribe();
        }

        protected override void Unsubscribe()
        {
            ProcessEventService.MapEntityAdded -= ProcessEventServiceOnMapEntityAdded;
            ProcessEventService.MapEntityMoved -= ProcessEventServiceOnMapEntityMoved;
            ProcessEventService.MapEntityThrown -= ProcessEventServiceOnMapEntityThrown;
            ProcessEventService.MapEntityRemoved -= ProcessEventServiceOnMapEntityRemoved;
            PlayerController.TransformChanged -= PlayerControllerOnTransformChanged;
            base.Unsubscribe();
        }

        private void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
        {
            // A block change alone is not enough; the animation pass runs only when that change
            // has put the player in a different chunk.
            if (changedBlock && _playerChunkPosition != PlayerController.ChunkPosition)
            {
                _playerChunkPosition = PlayerController.ChunkPosition;
                CheckAnimationDroppableItems();
            }
        }

        private void CheckAnimationDroppableItems()
        {
            // Animation is turned on for items whose chunklet lies within a Bounds3i built from
            // the player's chunklet and 1, and turned off for every other indexed item.
            var currentChunkletPosition = Chunklet.ToChunkletPosition(PlayerController.Position3I);
            var bounds = new Bounds3i(currentChunkletPosition, 1);

            foreach (var pair in _droppableItemsInChunklets)
            {
                var position = pair.Key;
                var isVisible = bounds.Contains(position);
                for (var i = 0; i < pair.Value.Count; i++)
                {
                    pair.Value[i].EnableAnimation(isVisible);
                }
            }
        }

        private void ProcessEventServiceOnMapEntityMoved(long id, Vector3 worldPosition)
        {
            // Moves for unknown ids are ignored, and a move keeps the item's stored rotation.
            if (!_droppableItemsPool.ContainsKey(id))
            {
                return;
            }

            _droppableItemsPool[id].MoveTo(worldPosition, _droppableItemsPool[id].DroppableItem.Rotation);
        }

        private void ProcessEventServiceOnMapEntityThrown(long id, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type, long sourcePlayerId)
        {
            // The throw starts at the thrower's position, with worldPosition as the fallback. The
            // intermediate point is the midpoint of the start and the landing spot, raised to the
            // local player's head height: a thrower at (0, 10, 0) and a landing at (4, 8, 0) give
            // (2, 9, 0), whose y is then replaced by the head's y.
            var droppableItemSpawnPoint = GetLivingEntityPositionById(sourcePlayerId, worldPosition);
            var droppableItemMoveToPoint = (worldPosition + droppableItemSpawnPoint) * 0.5f;
            droppableItemMoveToPoint.Set(droppableItemMoveToPoint.x, PlayerController.Head.Position.y, droppableItemMoveToPoint.z);

            // The id is locked before the view exists, and a timer is started to unlock it after
            // the default interval.
            lock (DropItemsLockedForPickUp)
            {
                if (!DropItemsLockedForPickUp.Contains(id))
                {
                    DropItemsLockedForPickUp.Add(id);
                }
            }

            DelayedUnlockItemPickup(id);
            
            // The view is created at the spawn point and then sent two moves, first to the raised
            // midpoint, then to the landing position.
            ProcessEventServiceOnMapEntityAdded(id, droppableItemSpawnPoint, itemEntity, type);
            ProcessEventServiceOnMapEntityMoved(id, droppableItemMoveToPoint);
            ProcessEventServiceOnMapEntityMoved(id, worldPosition);
        }

        private void ProcessEventServiceOnMapEntityAdded(long id, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type)
        {
            // A new view is built before the duplicate check, so an existing id is replaced: the
            // old view is unindexed and either destroyed or left to finish its current movement,
            // and the new view takes its place.
            var droppableItem = EntityFactory.CreateDroppableItem();
            // The stack size is cast to byte, which in an unchecked context wraps anything above
            // 255; for example, 300 becomes 44.
            droppableItem.Initialize(
                id, 
                new ItemStack(_itemSet[itemEntity.item_stack.item_type], (byte)itemEntity.item_stack.size, itemEntity.item_stack.metadata), 
                worldPosition, 
                _atlasResources,
                _itemBuilder);

            if (_droppableItemsPool.ContainsKey(id))
            {
                ProcessEventServiceOnMapEntityRemoved(id);
            }
      
            var chunkletPosition = Chunklet.ToChunkletPosition(droppableItem.DroppableItem.Position3I);
            if (_droppableItemsInChunklets.ContainsKey(chunkletPosition))
            {
                _droppableItemsInChunklets[chunkletPosition].Add(droppableItem);
            }
            else
            {
                _droppableItemsInChunklets.Add(chunkletPosition, new List<IDroppableItemView> { droppableItem });
            }

            _droppableItemsPool[id] = droppableItem;
            // This LocationChanged subscription is what keeps the chunklet index and the lighting
            // current as the view moves.
            _droppableItemsPool[id].LocationChanged += DroppableItemViewOnLocationChanged;

            // Light is set at once from the spawn position, but visibility is evaluated only while
            // renderers are enabled.
            ChangeEntityLightLevel(droppableItem, droppableItem.DroppableItem.Position3I);
            
            if (EntityRenderersEnabled)
            {
                droppableItem.CheckVisibility();
            }
        }

        private void ProcessEventServiceOnMapEntityRemoved(long id)
        {
            // Unknown ids are ignored. A view that is still moving is destroyed only when its
            // movement completes, otherwise at once; it is unindexed in both cases.
            if (!_droppableItemsPool.ContainsKey(id))
            {
                return;
            }

            var item = RemoveReferencesToDroppableItem(id);
            if (item.IsMoving)
            {
                item.MovementCompleted += OnMovementCompleted;
            }
            else
            {
                item.Destroy();
            }
        }

        private void DroppableItemViewOnLocationChanged(IMapEntityView entityView, Vector3i lastPosition)
        {
            // Light follows every position change, but the chunklet index is touched only when the
            // view is still listed under its old chunklet and the chunklet has actually changed.
            // Views already unindexed by a pickup or a removal keep raising this while they fly,
            // and they return at one of the checks below.
            var droppableItem = (IDroppableItemView)entityView;

            ChangeEntityLightLevel(droppableItem, droppableItem.DroppableItem.Position3I);
           
            var lastChunkletPosition = Chunklet.ToChunkletPosition(lastPosition);
            var currentChunkletPosition = Chunklet.ToChunkletPosition(droppableItem.DroppableItem.Position3I);

            if (!_droppableItemsInChunklets.ContainsKey(lastChunkletPosition))
            {
                return;
            }

            var droppableItems = _droppableItemsInChunklets[lastChunkletPosition];
            if (!droppableItems.Contains(droppableItem))
            {
                return;
            }

            if (currentChunkletPosition == lastChunkletPosition)
            {
                return;
            }

            if (EntityRenderersEnabled)
            {
                droppableItem.CheckVisibility();
            }

            // For example, a view moving from chunklet A to chunklet B leaves A's list, A is
            // dropped if its list is now empty, and the view is appended to B's list, which is
            // created if absent.
            droppableItems.Remove(droppableItem);
            if (droppableItems.Count == 0)
            {
                _droppableItemsInChunklets.Remove(lastChunkletPosition);
            }

            if (_droppableItemsInChunklets.ContainsKey(currentChunkletPosition))
            {
                _droppableItemsInChunklets[currentChunkletPosition].Add(droppableItem);
            }
            else
            {
                _droppableItemsInChunklets.Add(currentChunkletPosition, new List<IDroppableItemView> { droppableItem });
            }
        }

        #endregion

        #endregion //Methods
    }
}
