/*
 * Runs the confirm-then-teleport flow for a portal. ActivatePortal turns a metadata byte into a
 * direction, stores it and asks the action service for the portal's status. When the status event
 * arrives, an active portal opens a confirmation dialog, and a positive answer teleports in the
 * stored direction. An inactive portal shows a message instead, and its closing raises
 * RemotePortalIsDisabledMessageClosed. A negative answer in the dialog raises that event too. The
 * stored direction is only set by ActivatePortal, so a status event arriving first teleports with
 * the field's default value.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Map;
using Uniject.Interface;

namespace Planet.Service.Survival
{
    public class PortalActivationService : IReleasable, IPortalActivationService
    {
        private readonly IWindowsService _windowService;
        private IProcessActionService _processActionService;
        private readonly ITeleportService _teleportService;
        /// <summary>
        /// Written by ActivatePortal and read when the dialog is confirmed, carrying the direction
        /// across the asynchronous status round trip.
        /// </summary>
        private protocol.pDirection _direction;

        public event Action RemotePortalIsDisabledMessageClosed;

        public PortalActivationService(IWindowsService windowsService, IProcessActionService processActionService,
            IProcessEventService processEventService, ITeleportService teleportService)
        {
            _windowService = windowsService;
            _processActionService = processActionService;
            _teleportService = teleportService;
            processEventService.PortalStatusEvent += ProcessEventServiceOnPortalStatusEvent;
        }

        private void ProcessEventServiceOnPortalStatusEvent(bool active)
        {
            if (active)
            {
                _windowService.DialogWindowController.ShowPortalActivateConfirmationDialog();
                // The handler detaches itself on the dialog's first close, so each active status
                // handles exactly one answer.
                _windowService.DialogWindowController.Closed +=
                    PortalActivateConfirmationDialogOnClosed;
            }
            else
            {
                _windowService.MessageWindowController.ShowRemotePortalIsDisabledMessage();
                // The handler unsubscribes itself in RemotePortalIsDisabledMessageOnClosed, so
                // each disabled status raises the event once.
                _windowService.MessageWindowController.Closed += RemotePortalIsDisabledMessageOnClosed;
            }
        }

        private void RemotePortalIsDisabledMessageOnClosed()
        {
            _windowService.MessageWindowController.Closed -= RemotePortalIsDisabledMessageOnClosed;
            OnRemotePortalIsDisabledMessageClosed();
        }

        public void ActivatePortal(byte metaData)
        {
            _direction = GetDirection(metaData);
            _processActionService.GetPortalStatusAction(_direction);
        }

        private void PortalActivateConfirmationDialogOnClosed(WindowButtonType windowButtonType)
        {
            _windowService.DialogWindowController.Closed -=
                PortalActivateConfirmationDialogOnClosed;

            // Positive teleports, Negative raises the disabled-portal event as if the message had
            // been closed, and Neutral does nothing. Any other value throws.
            switch (windowButtonType)
            {
                    case WindowButtonType.Positive:
                    TeleportToDirection();
                    break;
                    case WindowButtonType.Negative:
                    OnRemotePortalIsDisabledMessageClosed();
                    break;
                    case WindowButtonType.Neutral:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");

            }
        }

        private void TeleportToDirection()
        {
            _teleportService.TeleportToDirection(_direction);
        }

        private protocol.pDirection GetDirection(byte metaData)
        {
            // Only metadata values 0 to 3 map to a direction; for example, 2 gives WEST, and 4
            // throws ArgumentOutOfRangeException.
            switch (metaData)
            {
                case (byte)0:
                    return protocol.pDirection.NORTH;
                case (byte)1:
                    return protocol.pDirection.SOUTH;
                case (byte)2:
                    return protocol.pDirection.WEST;
                case (byte)3:
                    return protocol.pDirection.EAST;
                default:
                    throw new ArgumentOutOfRangeException("GetDirection: [metaData: " + metaData + " is out of range [0,3]]");
            }
        }

        private void OnRemotePortalIsDisabledMessageClosed()
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handle = RemotePortalIsDisabledMessageClosed;
            if (handle != null)
                handle();
        }

        /// <summary>
        /// After Release the action service is null, so ActivatePortal must not be called again.
        /// The method always returns null.
        /// </summary>
        public IList<IReleasable> Release()
        {
            RemotePortalIsDisabledMessageClosed = null;
            _processActionService = null;
            return null;
        }
    }
}
