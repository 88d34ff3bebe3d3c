/*
 * Releasable contract with a Respawn event and a settable TaskToRestart number.
 */
using System;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public interface ILocalServer : IReleasable
    {
        event Action Respawn;

        int TaskToRestart { get; set; }
    }
}
