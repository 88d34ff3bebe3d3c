/*
 * Combines IProcessActionService with release support and a Sent event carrying a ProtoAction.
 */
using System;
using Planet.Service.Network;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public interface ITutorialProcessActionService : IReleasable, IProcessActionService
    {
        event Action<ProtoAction> Sent;
    }
}
