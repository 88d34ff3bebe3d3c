/*
 * Sends teleport requests through the action service and tracks one teleport in progress. Each
 * start hooks the map controller's chunk-load event and shows a teleport spinner. IsTeleporting
 * stays true until FinishTeleport, a spinner interrupt, a remote logout or a server failure
 * unhooks it. Successful server replies and chunk-load progress are passed on as events, and
 * Release detaches from the event sources and drops the action and map references.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Map;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Service.Map
{
    public class TeleportService : Uniject.Interface.IReleasable, ITeleportService
    {
        /// <summary>
        /// Bounds for checked chunk teleports: x from -298 to 417, y from -498 to 138. The chunk's
        /// Z is negated before the test, so chunk (0, 500) maps to y -500 and is rejected.
        /// </summary>
        public static Rect MapRect = new Rect(-298f, -498f, 715f, 636f);

        private readonly ISpinnerController _spinnerController;
        private IMapController mapController;
        private IProcessActionService processActionService;
        private IProcessEventService processEventService;

        public TeleportService(IProcessEventService processEventService, IProcessActionService processActionService, IMapController mapController, IViewControllerFactory viewControllerFactory)
        {
            this.processEventService = processEventService;
            this.processActionService = processActionService;
            this.mapController = mapController;

            // This service has a spinner of its own, and its interrupt cancels only the teleport
            // tracking here.
            _spinnerController = viewControllerFactory.CreateSpinnerController();
            _spinnerController.Interrupted += SpinnerControllerOnInterrupted;

            processEventService.TeleportFailed += ProcessEventServiceOnTeleportFailed;
            processEventService.TeleportSucceeded += ProcessEventServiceOnTeleportSucceeded;
            processEventService.RemoteLogout += ProcessEventServiceOnRemoteLogout;
        }

        public event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;
        public event Action<ActionError> TeleportFailed;
        public event Action<pMapPosition> TeleportSucceeded;

        public bool IsTeleporting { get; private set; }

        public void FinishTeleport()
        {
            this.mapController.AllRequestedChunksLoaded -= this.MapControllerOnAllRequestedChunksLoaded;
            this.IsTeleporting = false;
        }

        /// <summary>
        /// Runs the action right away only when no one listens to AllRequestedChunksLoaded;
        /// otherwise the action is ignored.
        /// </summary>
        public void ForceSubscribe(Action action)
        {
            if (AllRequestedChunksLoaded == null)
            {
                action();
            }
        }

        private void SpinnerControllerOnInterrupted(WaitingType waitingType)
        {
            this.InterruptTeleport();
        }

        public IList<Uniject.Interface.IReleasable> Release()
        {
            _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;

            processEventService.TeleportFailed -= ProcessEventServiceOnTeleportFailed;
            processEventService.TeleportSucceeded -= ProcessEventServiceOnTeleportSucceeded;
            processEventService.RemoteLogout -= ProcessEventServiceOnRemoteLogout;

            processActionService = null;
            mapController = null;

            // Returns no further objects to release.
            return null;
        }

        public void TeleportToChunk(Vector2i chunkPos, bool checkMapBounds)
        {
            // An out-of-bounds target fails locally with INVALID_TELEPORT_POSITION: nothing is
            // sent and no spinner is shown.
            if (checkMapBounds && !MapRect.Contains(new Vector3(chunkPos.X, -chunkPos.Z)))
            {
                this.OnTeleportFailed(ActionError.INVALID_TELEPORT_POSITION);
            }
            else
            {
                // The action is sent before the chunk-load hook and the spinner are set up.
                this.processActionService.TeleportAction(chunkPos);
                this.StartTeleport();
            }
        }

        public void TeleportToDirection(pDirection direction)
        {
            this.processActionService.TeleportAction(direction);
            this.StartTeleport();
        }

        public void TeleportToPlayer(long playerId)
        {
            this.processActionService.TeleportAction(playerId);
            this.StartTeleport();
        }

        public void TeleportToSpawn()
        {
            this.processActionService.TeleportAction();
            this.StartTeleport();
        }

        private void InterruptTeleport()
        {
            // Unlike a server failure, an interrupt or a logout leaves the spinner as it is.
            this.IsTeleporting = false;
            this.mapController.AllRequestedChunksLoaded -= this.MapControllerOnAllRequestedChunksLoaded;
        }

        private void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            switch (teleportChunkLoadState)
            {
                case TeleportChunkLoadState.FirstChunkLoaded:
                case TeleportChunkLoadState.AllChunkLoaded:
                    this.OnAllRequestedChunksLoaded(teleportChunkLoadState);
                    break;

                // A partial load is not handled here and throws.
                case TeleportChunkLoadState.NotAllChunksLoaded:
                    throw new NotSupportedException("teleportChunkLoadState");

                default:
                    throw new ArgumentOutOfRangeException("teleportChunkLoadState");
            }
        }

        protected virtual void OnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            var handler = this.AllRequestedChunksLoaded;
            if (handler != null)
            {
                handler(teleportChunkLoadState);
            }
        }

        protected virtual void OnTeleportFailed(ActionError actionError)
        {
            var handler = this.TeleportFailed;
            if (handler != null)
            {
                handler(actionError);
            }
        }

        private void ProcessEventServiceOnRemoteLogout(pRemoteLogoutReason remoteLogoutReason)
        {
            this.InterruptTeleport();
        }

        private void ProcessEventServiceOnTeleportFailed(ActionError actionError)
        {
            this.mapController.AllRequestedChunksLoaded -= this.MapControllerOnAllRequestedChunksLoaded;
            this.IsTeleporting = false;

            // A failure closes the spinner before listeners hear of it.
            this._spinnerController.Close();

            this.OnTeleportFailed(actionError);
        }

        private void ProcessEventServiceOnTeleportSucceeded(pMapPosition pMapPosition)
        {
            // Only passed on: IsTeleporting and the chunk-load hook stay in place until
            // FinishTeleport runs.
            var handler = this.TeleportSucceeded;
            if (handler != null)
            {
                handler(pMapPosition);
            }
        }

        private void StartTeleport()
        {
            // Every end path removes this subscription again.
            this.mapController.AllRequestedChunksLoaded += this.MapControllerOnAllRequestedChunksLoaded;

            this._spinnerController.Show(WaitingType.Teleporting, 3L);
            this.IsTeleporting = true;
        }
    }
}
