/*
 * Releasable service that activates a portal from a single metadata byte.
 */
using System;
using Uniject.Interface;

namespace Planet.Service.Survival
{
    public interface IPortalActivationService : IReleasable
    {
        event Action RemotePortalIsDisabledMessageClosed;

        void ActivatePortal(byte metaData);
    }
}
