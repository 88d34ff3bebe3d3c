/*
 * Keeps views of other players, called enemies here, in step with network events from the process
 * event service: joins, removals, moves, actions, status changes, damage and armor updates. Each
 * view is indexed twice, by network id in _enemyPool and by chunklet position in
 * _enemiesInChunklets. Joins, removals and location changes update both indexes together. Moves,
 * actions and armor changes are queued to the main thread through the thread controller. Death
 * effects take soul views from a pool and track them in _soulsList under a lock. Initialize
 * subscribes to the events; Dispose unsubscribes and destroys every view.
 */
namespace Planet.Service.EntityPool
{
    using Planet.Controller;
    using Planet.Controller.Audio;
    using Planet.Controller.Entity;
    using Planet.Controller.Environment;
    using Planet.Enums;
    using Planet.Enums.Thread;
    using Planet.Model.Map;
    using Planet.Model.Network.Multiplayer;
    using Planet.Service.Network;
    using Planet.Tools.Map;
    using Planet.Tools.Pool;
    using Planet.View.Entity;
    using Planet.View.SFX;
    using protocol;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class EntityPoolService : TestableComponent, IEntityPoolService, IDisposable
    {
        public const string EnemiesHolderName = "Entities/Enemies";
        /// <summary>
        /// Enemy views grouped by the chunklet that contains their block position. A list that
        /// becomes empty is removed, so every key present has at least one view.
        /// </summary>
        private readonly Dictionary<Vector3i, List<IEnemyView>> _enemiesInChunklets = new Dictionary<Vector3i, List<IEnemyView>>();
        /// <summary>
        /// Every enemy view, keyed by the network id it was joined with.
        /// </summary>
        private readonly Dictionary<long, IEnemyView> _enemyPool = new Dictionary<long, IEnemyView>();
        protected readonly IEntityFactory EntityFactory;
        private readonly IEnvironmentController _environmentController;
        /// <summary>
        /// Prevents Subscribe from attaching the handlers twice; Unsubscribe clears it.
        /// </summary>
        private bool _isSubscribed;
        protected readonly IThreadController ThreadController;
        protected readonly IPlayerController PlayerController;
        protected readonly IProcessEventService ProcessEventService;
        /// <summary>
        /// Active soul effects keyed by enemy id, at most one per enemy. Every access in this class
        /// takes a lock on this dictionary.
        /// </summary>
        private readonly Dictionary<long, ISoulFxView> _soulsList = new Dictionary<long, ISoulFxView>();
        private readonly IAudioController _audioController;
        private readonly GameObjectPool<ISoulFxView> _soulsPool;

        /// <summary>
        /// Raised when the local player is damaged, with the striker's name and position, or with
        /// an empty string and Vector3.zero when the striker is not in the pool.
        /// </summary>
        public event Action<string, Vector3> PlayerHit;

        public EntityPoolService(TestableGameObject obj, IEntityFactory entityFactory, IProcessEventService processEventService, IEnvironmentController environmentController, IGameObjectPoolFactory gameObjectPoolFactory, IPlayerController playerController, IThreadController threadController, IAudioController audioController) : base(obj)
        {
            this.PlayerController = playerController;
            this.EntityFactory = entityFactory;
            this.ProcessEventService = processEventService;
            this._environmentController = environmentController;
            this.ThreadController = threadController;
            this._audioController = audioController;
            this._audioController = audioController;
            // Soul views come from this pool and are returned to it in SoulFxViewOnSoulDestroy.
            this._soulsPool = gameObjectPoolFactory.CreateSoulFxPool();
        }

        protected void ChangeEntityLightLevel(IMapEntityView mapEntityView, Vector3i position, bool forceChange = false)
        {
            if (mapEntityView.IsInitialized)
            {
                byte blockLightLevel = this._environmentController.GetBlockLightLevel(position);
                // A light level of 0xff leaves the colour unchanged. Otherwise the colour is
                // applied only when the level differs from the view's last one, or when
                // forceChange is set.
                if ((blockLightLevel != 0xff) && (forceChange || (blockLightLevel != mapEntityView.LastLightLevel)))
                {
                    mapEntityView.SetColor(blockLightLevel, this._environmentController.LightLevelToColor(blockLightLevel));
                }
            }
        }

        protected virtual void ClearEntityPools()
        {
            // Each view is destroyed before the dictionaries are cleared, so none is left in the
            // scene after its index entries are gone.
            foreach (IEnemyView view in this._enemyPool.Values)
            {
                view.Destroy();
            }
            this._enemyPool.Clear();
            this._enemiesInChunklets.Clear();
            lock (this._soulsList)
            {
                foreach (ISoulFxView soulView in this._soulsList.Values)
                {
                    // Soul tweens are stopped before the list is cleared so that no running effect
                    // refers to a view that has been dropped.
                    soulView.KillTween();
                }
                this._soulsList.Clear();
            }
        }

        public virtual void EnableEntityRenderers(bool enable)
        {
            this.EntityRenderersEnabled = enable;
            if (enable)
            {
                // Enabling does not force views on; each view decides for itself through
                // CheckVisibility. Disabling hides all of them unconditionally.
                foreach (IEnemyView view in this._enemyPool.Values)
                {
                    view.CheckVisibility();
                }
            }
            else
            {
                foreach (IEnemyView enemyView in this._enemyPool.Values)
                {
                    enemyView.Disable();
                }
            }
        }

        protected Vector3 GetLivingEntityPositionById(long id, Vector3 defaultPosition)
        {
            // The local player is checked first. Enemies are then matched by scanning for Enemy.Id
            // rather than by dictionary key, and defaultPosition is returned when no id matches.
            if (id == this.PlayerController.Id)
            {
                return this.PlayerController.Position;
            }
            foreach (KeyValuePair<long, IEnemyView> pair in this._enemyPool)
            {
                if (this._enemyPool[pair.Key].Enemy.Id == id)
                {
                    return this._enemyPool[pair.Key].Enemy.Position;
                }
            }
            return defaultPosition;
        }

        public void Initialize()
        {
            // Renderers stay off after subscribing until EnableEntityRenderers(true) is called, so
            // early joins are indexed without being shown.
            this.EntityRenderersEnabled = false;
            this.Subscribe();
        }

        private void OnPlayerHit(string striker, Vector3 enemyPos)
        {
            if (this.PlayerHit != null)
            {
                this.PlayerHit(striker, enemyPos);
            }
        }

        public void PlayBuildAnimation(long playerId)
        {
            if (this._enemyPool.ContainsKey(playerId))
            {
                IEnemyView enemyView = this._enemyPool[playerId];
                enemyView.DigAnimation(true);
            }
        }

        private void ProcessEventServiceOnEnemyActioned(long id, ActionType actionType, int weaponId)
        {
            IEnemyView enemy;
            this._enemyPool.TryGetValue(id, out enemy);
            // Actions are dropped while renderers are disabled, for unknown ids and for dead
            // enemies; the others are queued to the main thread with the enemy captured in the
            // closure.
            if (this.EntityRenderersEnabled && !ReferenceEquals(enemy, null))
            {
                if (!enemy.Dead)
                {
                    this.ThreadController.AddTaskToMainThread(() => enemy.Action(actionType, weaponId), false, TaskType.Default);
                }
            }
        }

        private void ProcessEventServiceOnEnemyJoined(EnemyInfo enemyInfo)
        {
            // The new view is created and initialised before any old entry with the same id is
            // removed, so a repeated join replaces the old view, which is destroyed and unindexed.
            IEnemyView enemy = this.EntityFactory.CreateEnemy();
            enemy.Init(enemyInfo);
            if (this._enemyPool.ContainsKey(enemyInfo.Id))
            {
                this.RemoveEnemy(enemyInfo.Id);
            }
            // The view is filed under the chunklet of its starting position; later moves keep this
            // entry current through the LocationChanged handler attached below.
            Vector3i i = Chunklet.ToChunkletPosition(enemy.Enemy.Position3I);
            if (this._enemiesInChunklets.ContainsKey(i))
            {
                this._enemiesInChunklets[i].Add(enemy);
            }
            else
            {
                this._enemiesInChunklets.Add(i, new List<IEnemyView> { enemy });
            }
            this._enemyPool[enemyInfo.Id] = enemy;
            this._enemyPool[enemyInfo.Id].LocationChanged += new Action<IMapEntityView, Vector3i>(this.EnemyViewOnLocationChanged);
            this.ChangeEntityLightLevel(enemy, enemy.Enemy.Position3I, false);
            if (this.EntityRenderersEnabled)
            {
                enemy.CheckVisibility();
            }
            // An enemy that joins already dead is disabled after the visibility check, so it ends
            // up hidden even if that check showed it.
            if (!enemyInfo.Alive)
            {
                enemy.Disable();
            }
        }

        private void EnemyViewOnLocationChanged(IMapEntityView entityView, Vector3i lastPosition)
        {
            IEnemyView enemyView = (IEnemyView) entityView;
            this.ChangeEntityLightLevel(enemyView, enemyView.Enemy.Position3I, false);
            Vector3i oldChunkletCeneterPosition = Chunklet.ToChunkletPosition(lastPosition);
            Vector3i newChunkeltCeneterPosition = Chunklet.ToChunkletPosition(enemyView.Enemy.Position3I);
            // The chunklet index changes only when the move crosses into another chunklet and the
            // view is still listed under the old one. A move inside the same chunklet updates only
            // the light level.
            if ((newChunkeltCeneterPosition != oldChunkletCeneterPosition) && (this._enemiesInChunklets.ContainsKey(oldChunkletCeneterPosition) && this._enemiesInChunklets[oldChunkletCeneterPosition].Contains(enemyView)))
            {
                if (this.EntityRenderersEnabled)
                {
                    enemyView.CheckVisibility();
                }
                this._enemiesInChunklets[oldChunkletCeneterPosition].Remove(enemyView);
                if (this._enemiesInChunklets[oldChunkletCeneterPosition].Count == 0)
                {
                    // Empty lists are removed so that UpdateEntityLight does not visit chunklets
                    // with no enemies.
                    this._enemiesInChunklets.Remove(oldChunkletCeneterPosition);
                }
                if (this._enemiesInChunklets.ContainsKey(newChunkeltCeneterPosition))
                {
                    this._enemiesInChunklets[newChunkeltCeneterPosition].Add(enemyView);
                }
                else
                {
                    this._enemiesInChunklets.Add(newChunkeltCeneterPosition, new List<IEnemyView> { enemyView });
                }
            }
        }

        private void ProcessEventServiceOnEnemyMoved(long id, pMapPosition pMapPosition, bool isInstant)
        {
            IEnemyView enemy;
            this._enemyPool.TryGetValue(id, out enemy);
            if (!ReferenceEquals(enemy, null))
            {
                // The rotation turns only about the Y axis, taken from the packet's yaw times a
                // fixed factor.
                Vector3 position = Chunk.ToWorldPosition(pMapPosition);
                Vector3 rotation = new Vector3(0f, pMapPosition.yaw * 1.40554f, 0f);
                // While renderers are disabled, every move is made instant, so hidden enemies jump
                // to their position instead of animating there.
                this.ThreadController.AddTaskToMainThread(() => enemy.MoveTo(position, rotation, isInstant || (!this.EntityRenderersEnabled)), false, TaskType.Default);
            }
        }

        private void ProcessEventServiceOnEnemyRemoved(long id)
        {
            this.RemoveEnemy(id);
        }

        private void ProcessEventServiceOnEntityDamaged(long playerId, long strikerId)
        {
            if (this._enemyPool.ContainsKey(playerId))
            {
                IEnemyView view = this._enemyPool[playerId];
                // A striker id of 0 still plays the damage flash, but with no slash sound.
                if (strikerId != 0L)
                {
                    this._audioController.PlaySlash(view.Enemy.Position);
                }
                // The damage flash is tinted with the light colour of the block the enemy stands
                // on, so it matches the view's current shading.
                Color lightColor = this._environmentController.LightLevelToColor(this._environmentController.GetBlockLightLevel(view.Enemy.Position3I));
                view.VisualizeDamage(lightColor);
            }
            else if (playerId == this.PlayerController.Id)
            {
                if (this._enemyPool.ContainsKey(strikerId))
                {
                    IEnemyView strikerView = this._enemyPool[strikerId];
                    strikerView.DigAnimation(true);
                    this.OnPlayerHit(strikerView.Enemy.Name, strikerView.Enemy.Position);
                }
                else
                {
                    this.OnPlayerHit(string.Empty, Vector3.zero);
                }
            }
            else
            {
                Planet.Tools.Logger.LogError(Planet.Tools.Logger.LogComponents.Errors, new string[] { "Player with id: " + playerId + " not found" });
            }
        }

        private void ProcessEventServiceOnNeighbourStatusChangedEvent(long playerId, bool isAlive)
        {
            if (this._enemyPool.ContainsKey(playerId))
            {
                IEnemyView enemyView = this._enemyPool[playerId];
                if (!isAlive)
                {
                    // Die calls ShowSoul back once the death has been handled by the view; the
                    // dying sound plays at the enemy's position.
                    enemyView.Die(new Action<IEnemyView>(this.ShowSoul));
                    this._audioController.PlayEnemyDying(enemyView.Enemy.Position);
                }
                else
                {
                    enemyView.Resurrect();
                    lock (this._soulsList)
                    {
                        if (this._soulsList.ContainsKey(enemyView.Enemy.Id))
                        {
                            // A soul still showing from the previous death is stopped when the
                            // enemy comes back.
                            this._soulsList[enemyView.Enemy.Id].KillTween();
                        }
                    }
                    // The light change is forced because the colour has to be applied again after
                    // resurrection even when the block light level is unchanged.
                    this.ChangeEntityLightLevel(enemyView, enemyView.Enemy.Position3I, true);
                    if (this.EntityRenderersEnabled)
                    {
                        enemyView.CheckVisibility();
                    }
                }
            }
            else
            {
                Planet.Tools.Logger.LogError(Planet.Tools.Logger.LogComponents.Errors, new string[] { "Player with id: " + playerId + " not found." });
            }
        }

        private void ProcessUpdatedEventServiceOnPlayerUpdatedEvent(long id, pArmor armor, int skin)
        {
            IEnemyView enemy;
            this._enemyPool.TryGetValue(id, out enemy);
            if (!ReferenceEquals(enemy, null))
            {
                if (!enemy.Dead)
                {
                    this.ThreadController.AddTaskToMainThread(delegate {
                        enemy.WearArmor(armor, this.EntityRenderersEnabled);
                    }, false, TaskType.Default);
                    // A skin of -1 leaves the skin unchanged. Unlike the armor change, SetSkin
                    // runs at once on the calling thread rather than being queued.
                    if (skin != -1)
                    {
                        enemy.SetSkin(skin);
                    }
                }
            }
        }

        private void RemoveEnemy(long id)
        {
            IEnemyView enemy;
            this._enemyPool.TryGetValue(id, out enemy);
            if (!ReferenceEquals(enemy, null))
            {
                // The chunklet is worked out from the enemy's current position, which the
                // LocationChanged handler keeps matched to its index entry.
                Vector3i oldChunkletCeneterPosition = Chunklet.ToChunkletPosition(enemy.Enemy.Position3I);
                if (this._enemiesInChunklets.ContainsKey(oldChunkletCeneterPosition) && this._enemiesInChunklets[oldChunkletCeneterPosition].Contains(enemy))
                {
                    this._enemiesInChunklets[oldChunkletCeneterPosition].Remove(enemy);
                    if (this._enemiesInChunklets[oldChunkletCeneterPosition].Count == 0)
                    {
                        this._enemiesInChunklets.Remove(oldChunkletCeneterPosition);
                    }
                }
                lock (this._soulsList)
                {
                    if (this._soulsList.ContainsKey(id))
                    {
                        this._soulsList[id].KillTween();
                        this._soulsList.Remove(id);
                    }
                }
                // The view is destroyed only after both the chunklet index and the soul list have
                // dropped it; an unknown id does nothing.
                enemy.Destroy();
                this._enemyPool.Remove(id);
            }
        }

        protected virtual void Subscribe()
        {
            // The guard makes repeated calls harmless; subclasses that override this method can
            // extend the subscription.
            if (!this._isSubscribed)
            {
                this.ProcessEventService.EnemyJoined += new Action<EnemyInfo>(this.ProcessEventServiceOnEnemyJoined);
                this.ProcessEventService.EnemyRemoved += new Action<long>(this.ProcessEventServiceOnEnemyRemoved);
                this.ProcessEventService.EnemyMoved += new Action<long, pMapPosition, bool>(this.ProcessEventServiceOnEnemyMoved);
                this.ProcessEventService.EnemyActioned += new Action<long, ActionType, int>(this.ProcessEventServiceOnEnemyActioned);
                this.ProcessEventService.NeighbourStatusChangedEvent += new Action<long, bool>(this.ProcessEventServiceOnNeighbourStatusChangedEvent);
                this.ProcessEventService.EntityDamaged += new Action<long, long>(this.ProcessEventServiceOnEntityDamaged);
                this.ProcessEventService.PlayerUpdatedEvent += new Action<long, pArmor, int>(this.ProcessUpdatedEventServiceOnPlayerUpdatedEvent);
                this._isSubscribed = true;
            }
        }

        private void ShowSoul(IEnemyView enemyView)
        {
            // Example: an enemy 20 blocks away gives a squared distance of 400, which is above
            // 256, so its colour only fades to transparent over 2 seconds. Within 16 blocks a
            // visible enemy gets a soul effect.
            if ((this.PlayerController.Position3I.DistanceSquared(enemyView.Enemy.Position3I) > 0x100) || !enemyView.Enemy.IsVisible)
            {
                Holoville.HOTween.HOTween.To(enemyView, 2f, "Color", new Color(enemyView.Color.r, enemyView.Color.g, enemyView.Color.b, 0f));
            }
            else
            {
                lock (this._soulsList)
                {
                    // An enemy that already has a soul gets no second one.
                    if (this._soulsList.ContainsKey(enemyView.Enemy.Id))
                    {
                        return;
                    }
                    ISoulFxView view = this._soulsPool.Get();
                    view.SoulDestroy += new Action<long, global::Planet.View.SFX.SoulFxView>(this.SoulFxViewOnSoulDestroy);
                    view.ShowEnemySoul(enemyView);
                    this._soulsList.Add(enemyView.Enemy.Id, view);
                }
            }
        }

        private void SoulFxViewOnSoulDestroy(long enemyId, global::Planet.View.SFX.SoulFxView soul)
        {
            // The soul is detached and returned to the pool before its entry is removed, so a
            // reused soul view does not call this handler twice.
            soul.SoulDestroy -= new Action<long, global::Planet.View.SFX.SoulFxView>(this.SoulFxViewOnSoulDestroy);
            this._soulsPool.Put(soul);
            lock (this._soulsList)
            {
                this._soulsList.Remove(enemyId);
            }
            // The enemy is hidden once its soul has finished, but only if it is still dead; an
            // enemy that has come back in the meantime stays visible.
            if (this._enemyPool.ContainsKey(enemyId) && this._enemyPool[enemyId].Dead)
            {
                this._enemyPool[enemyId].Disable();
            }
        }

        protected virtual void Unsubscribe()
        {
            // Unlike Subscribe, this always detaches every handler without checking the flag.
            this.ProcessEventService.EnemyJoined -= new Action<EnemyInfo>(this.ProcessEventServiceOnEnemyJoined);
            this.ProcessEventService.EnemyRemoved -= new Action<long>(this.ProcessEventServiceOnEnemyRemoved);
            this.ProcessEventService.EnemyMoved -= new Action<long, pMapPosition, bool>(this.ProcessEventServiceOnEnemyMoved);
            this.ProcessEventService.EnemyActioned -= new Action<long, ActionType, int>(this.ProcessEventServiceOnEnemyActioned);
            this.ProcessEventService.NeighbourStatusChangedEvent -= new Action<long, bool>(this.ProcessEventServiceOnNeighbourStatusChangedEvent);
            this.ProcessEventService.EntityDamaged -= new Action<long, long>(this.ProcessEventServiceOnEntityDamaged);
            this.ProcessEventService.PlayerUpdatedEvent -= new Action<long, pArmor, int>(this.ProcessUpdatedEventServiceOnPlayerUpdatedEvent);
            this._isSubscribed = false;
        }

        public virtual void UpdateEntityLight()
        {
            // Walks the chunklet index and refreshes each chunklet with the overload below, which
            // does not change the dictionary while it is being enumerated.
            foreach (KeyValuePair<Vector3i, List<IEnemyView>> pair in this.Enemies)
            {
                this.UpdateEntityLight(pair.Key);
            }
        }

        public virtual void UpdateEntityLight(Vector3i chunkletPosition)
        {
            if (this._enemiesInChunklets.ContainsKey(chunkletPosition))
            {
                List<IEnemyView> list = this._enemiesInChunklets[chunkletPosition];
                for (int i = 0; i < list.Count; i++)
                {
                    // Light is refreshed only when the level changed; the visibility check runs
                    // only while renderers are enabled.
                    this.ChangeEntityLightLevel(list[i], list[i].Enemy.Position3I, false);
                    if (this.EntityRenderersEnabled)
                    {
                        list[i].CheckVisibility();
                    }
                }
            }
        }

        public virtual void CheckVisibilityEntity(Vector3i position, bool nearPlayer)
        {
            if (this._enemiesInChunklets.ContainsKey(position))
            {
                List<IEnemyView> list = this._enemiesInChunklets[position];
                for (int i = 0; i < list.Count; i++)
                {
                    // Every enemy in the chunklet is switched to match nearPlayer, whether or not
                    // renderers are enabled.
                    if (nearPlayer)
                    {
                        list[i].Enable();
                    }
                    else
                    {
                        list[i].Disable();
                    }
                }
            }
        }

        public virtual void CheckVisibilityEntities()
        {
            // Does nothing while renderers are disabled, so no enemy becomes visible before
            // EnableEntityRenderers(true).
            if (this.EntityRenderersEnabled)
            {
                foreach (IEnemyView view in this._enemyPool.Values)
                {
                    view.CheckVisibility();
                }
            }
        }

        public void Dispose()
        {
            // Unsubscribing first stops network events from adding or moving views while the pools
            // are being cleared.
            this.Unsubscribe();
            this.ClearEntityPools();
        }

        /// <summary>
        /// Returns the live chunklet index itself, so changes made by callers affect this service;
        /// EnemyPool below does the same for the id index.
        /// </summary>
        public Dictionary<Vector3i, List<IEnemyView>> Enemies
        {
            get
            {
                return this._enemiesInChunklets;
            }
        }

        public bool EntityRenderersEnabled { get; set; }

        public Dictionary<long, IEnemyView> EnemyPool
        {
            get
            {
                return this._enemyPool;
            }
        }
    }
}
