/*
 * Moves a map entity's game object toward positions received for it and keeps the entity model's
 * position, bounds and rotation in step. MoveTo either queues a target position or, for instant
 * moves and entities that are not visible, snaps straight to it. Update runs each frame: it takes
 * one queued target at a time and interpolates toward it until it lies within a small radius, then
 * takes the next. When the queue stays empty for a short delay, movement ends. Whenever the entity
 * enters a new block cell, LocationChanged is raised with the previous cell.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.View.Entity
{
    public abstract class MapEntityView : EntityView, IEntityView, IMapEntityView
    {
        #region Constants

        /// <summary>
        /// Seconds that must pass after the last queued target was taken before movement may end,
        /// so short gaps between received positions do not stop the walk.
        /// </summary>
        private const float DelayStopWalkAnimation = 0.2f;
        /// <summary>
        /// Distance tolerance used both to ignore near-duplicate targets in MoveTo and to decide in
        /// Update that the current target is reached.
        /// </summary>
        private const float TargetReachedRadius = 0.05f;

        #endregion

        private readonly IMapEntity _modelEntity;
        /// <summary>
        /// Pending targets: MoveTo adds them, Update removes one per reached target, and
        /// ResetMovement or becoming invisible clears them.
        /// </summary>
        private volatile Queue<Vector3> _positionsQueue = new Queue<Vector3>();
        private readonly Vector3 _maxSpeed = new Vector3(6f, 6f, 6f);
        /// <summary>
        /// Block cell last reported through LocationChanged, compared against the model's current
        /// cell.
        /// </summary>
        protected Vector3i LastBlockPosition;
        protected Vector3 LastReceivedPosition;
        /// <summary>
        /// Set once the current target is reached, so that Update may take the next one.
        /// </summary>
        private bool _needNextMovePosition = true;
        /// <summary>
        /// Time.time when the current target was taken, from which the interpolation factor grows.
        /// </summary>
        private float _timeStartedLerping;
        protected bool IsDestroyed;
        /// <summary>
        /// Time.time when the queue was emptied, used with DelayStopWalkAnimation.
        /// </summary>
        private float _stopAnimationTime;

        public event Action<IMapEntityView, Vector3i> LocationChanged;

        public abstract void SetColor(byte lightLevel, Color color);

        protected MapEntityView(TestableGameObject obj, IMapEntity modelEntity,
            ITimeController timeController, ISetupProtocolSettings protocolSettings)
            : base(obj, modelEntity, timeController)
        {
            _modelEntity = modelEntity;
            IsDestroyed = false;
            LastLightLevel = 255;

            // Stored inverted so Update can multiply: for 0.25 s per move this is 4, so after 0.1
            // s the factor is 0.4.
            MinTimeBetweenMoveActionInverted = 1f /
                                               protocolSettings.MinTimeBetweenMoveActionInSeconds;
        }

        protected float MinTimeBetweenMoveActionInverted { get; set; }
        public bool IsMoving { get; private set; }

        public byte LastLightLevel { get; protected set; }

        public virtual Vector3 MaxSpeed
        {
            get { return _maxSpeed; }
        }

        /// <summary>
        /// The entity is shown only while the chunklet holding its block position is flagged as
        /// near the player.
        /// </summary>
        public void CheckVisibility()
        {
            if (!_modelEntity.Map.GetChunkletData(Chunklet.ToChunkletPosition(_modelEntity.Position3I)).NearPlayer)
            {
                Disable();
                return;
            }

            Enable();
        }

        /// <summary>
        /// With the flag cleared, a later MoveTo first finishes moving toward the current
        /// NextPosition before Update takes anything from the queue.
        /// </summary>
        public void ResetMovement()
        {
            lock (_positionsQueue)
            {
                _positionsQueue.Clear();
            }
            IsMoving = false;
            _needNextMovePosition = false;
        }

        /// <summary>
        /// A second call returns at once, so base.Destroy runs only once.
        /// </summary>
        public override void Destroy()
        {
            if (IsDestroyed)
            {
                return;
            }
            base.Destroy();
            IsInitialized = false;
            IsDestroyed = true;
        }

        /// <summary>
        /// A target within TargetReachedRadius of the last received one is dropped. The rotation is
        /// applied immediately on both paths.
        /// </summary>
        public virtual void MoveTo(Vector3 mpPosition, Vector3 mpRotation, bool isInstant)
        {
            if (_modelEntity.IsVisible && !isInstant)
            {
                if (!LastReceivedPosition.EqualToWithPrecision(mpPosition, TargetReachedRadius))
                {
                    // The hook fires only when movement starts from rest, not for each queued
                    // target.
                    if (!IsMoving) OnMovementStarted();
                    lock (_positionsQueue)
                    {
                        _positionsQueue.Enqueue(mpPosition);
                    }
                    LastReceivedPosition = mpPosition;
                    IsMoving = true;
                }
            }
            else
            {
                Obj.Transform.Position = mpPosition;
                NextPosition = mpPosition;
                _modelEntity.SetPositionAndBounds(NextPosition);
                LastReceivedPosition = mpPosition;
                CheckPositionChange();
            }
            Obj.Transform.Rotation = Quaternion.Euler(mpRotation);
            _modelEntity.Rotation = mpRotation;

        }

        protected virtual void OnMovementStarted()
        {
        }

        protected virtual void OnVisibilityCheckerOnInvisible()
        {
            _modelEntity.IsVisible = false;
            lock (_positionsQueue)
            {
                _positionsQueue.Clear();
            }
        }

        protected virtual void OnVisibilityCheckerOnVisible()
        {
            _modelEntity.IsVisible = true;
        }

        /// <summary>
        /// The previous cell is passed to listeners before LastBlockPosition is overwritten.
        /// </summary>
        private void CheckPositionChange()
        {
            if (LastBlockPosition != _modelEntity.Position3I)
            {
                OnLocationChanged(LastBlockPosition);
                LastBlockPosition = _modelEntity.Position3I;
                Logger.Log(Logger.LogComponents.Blocks, "MapEntity Position changed - LastBlockPosition: " +
                                                        LastBlockPosition +
                                                        "; CurrentPosition: " + _modelEntity.Position3I);
            }
        }

        private void OnLocationChanged(Vector3i lastPosition)
        {
            if (LocationChanged != null)
            {
                LocationChanged(this, lastPosition);
            }
        }

        protected virtual void OnMovementCompleted()
        {
        }

        #region IMapEntityView Members

        public bool IsInitialized { get; protected set; }

        public override void Update()
        {
            if (!IsMoving)
            {
                return;
            }
            // Only one target is taken per arrival, so queued positions are visited in order.
            if (_positionsQueue.Count > 0 && _needNextMovePosition)
            {
                _needNextMovePosition = false;
                lock (_positionsQueue)
                {
                    NextPosition = _positionsQueue.Dequeue();
                }
                // Marks when the last queued target was taken; movement can end no sooner than
                // DelayStopWalkAnimation after this.
                if (_positionsQueue.Count == 0)
                {
                    _stopAnimationTime = Time.time;
                }
                _timeStartedLerping = Time.time;
            }
            if (!_modelEntity.Position.EqualToWithPrecision(NextPosition, TargetReachedRadius))
            {
                // The lerp starts each frame from the current position, so the entity eases toward
                // the target; once t reaches 1, Lerp (which clamps t) lands on the target.
                float t = (Time.time - _timeStartedLerping) *
                          MinTimeBetweenMoveActionInverted;
                Vector3 position = Vector3.Lerp(_modelEntity.Position, NextPosition, t);
                _modelEntity.SetPositionAndBounds(position);
                Obj.Transform.Position = position;
            }
            else
            {
                // The position is snapped exactly onto the target to remove the leftover distance
                // within the radius.
                _needNextMovePosition = true;

                _modelEntity.SetPositionAndBounds(NextPosition);
                Obj.Transform.Position = NextPosition;

                if (_positionsQueue.Count == 0 && IsMoving && (Time.time - _stopAnimationTime) > DelayStopWalkAnimation)
                {
                    IsMoving = false;
                    OnMovementCompleted();
                }
            }
            CheckPositionChange();
        }

        #endregion
    }
}
