/*
 * Pooled soul effect shown for an enemy view; SoulDestroy reports a long value with the effect,
 * and KillTween stops its tween.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Uniject;

namespace Planet.View.SFX
{
    public interface ISoulFxView : ITestableComponent, IPoolable
    {
        event Action<long, SoulFxView> SoulDestroy;

        void KillTween();
        void ShowEnemySoul(IEnemyView enemyView);
    }
}
