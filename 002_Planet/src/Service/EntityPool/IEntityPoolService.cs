/*
 * Pool of enemy views, held both by long id and in lists grouped by integer 3D position, with
 * controls for entity lighting, visibility checks and renderers. Initialize is declared here and
 * Dispose comes from IDisposable. PlayerHit passes a string and a world position.
 */
using System;
using System.Collections.Generic;

using Planet.View.Entity;
using Planet.Tools.Map;

using UnityEngine;

namespace Planet.Service.EntityPool
{
    public interface IEntityPoolService: IDisposable
    {
        event Action<string, Vector3> PlayerHit;

        Dictionary<long, IEnemyView> EnemyPool { get; }
        
        Dictionary<Vector3i, List<IEnemyView>> Enemies { get; }
        
        void Initialize();

        bool EntityRenderersEnabled { get; set; }

        void UpdateEntityLight(Vector3i chunkletPosition);

        void CheckVisibilityEntities();

        void EnableEntityRenderers(bool enable);

        void UpdateEntityLight();

        void CheckVisibilityEntity(Vector3i position, bool nearPlayer);

        void PlayBuildAnimation(long playerId);
    }
}
