/*
 * A creative-mode entity pool bound to the Entities prefab with duplicate creation disabled. It
 * adds no behaviour of its own and passes every dependency unchanged to the base
 * EntityPoolService.
 */
namespace Planet.Service.EntityPool
{
    using Planet.Controller;
    using Planet.Controller.Audio;
    using Planet.Controller.Entity;
    using Planet.Controller.Environment;
    using Planet.Service.Network;
    using Planet.Tools.Pool;
    using System;
    using Uniject;
    using Uniject.Impl;

    public class CreativeEntityPoolService : EntityPoolService, ICreativeEntityPoolService, IEntityPoolService, IDisposable
    {
        /// <summary>
        /// The Resource attribute selects the prefab and the instance name for this variant; the
        /// body is empty because all work happens in the base constructor.
        /// </summary>
        public CreativeEntityPoolService([Resource("Prefabs/Entity/Entities", Name="Entities", ScenePath="", DontCreateDuplicates=true)] TestableGameObject obj, IEntityFactory entityFactory, IProcessEventService processEventService, IEnvironmentController environmentController, IGameObjectPoolFactory gameObjectPoolFactory, IPlayerController playerController, IThreadController threadController, IAudioController audioController) : base(obj, entityFactory, processEventService, environmentController, gameObjectPoolFactory, playerController, threadController, audioController)
        {
        }
    }
}
