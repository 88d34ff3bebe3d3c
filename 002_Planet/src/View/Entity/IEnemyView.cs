/*
 * Declares the view of an enemy on the map. It is set up from EnemyInfo and then driven by skin
 * changes, dig and action animations, armor, damage tint, death and resurrection. The file also
 * declares a six-argument Action delegate.
 */
using System;
using Planet.Enums;
using Planet.Model.Entity;
using Planet.Model.Network.Multiplayer;
using Planet.Tools.Map;
using protocol;
using Uniject;
using UnityEngine;


namespace Planet.View.Entity
{
    /// <summary>
    /// Inside Planet.View.Entity, a six-argument Action resolves to this delegate before any System
    /// type, because types of the enclosing namespace are searched ahead of using directives;
    /// IPlayerView.TransformChanged uses it.
    /// </summary>
    public delegate void Action<T1, T2, T3, T4, T5, T6>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6);

    public interface IEnemyView : IEntityView, IMapEntityView
    {
        void Init(EnemyInfo info);

        void SetSkin(int newSkinId);
        
        void DigAnimation(bool once);

        void Action(ActionType action, int weaponId);

        IEnemy Enemy { get; }
        Mesh Mesh { get; }
        SkinnedMeshRenderer ModelRenderer { get; }
        Color Color { get; set; }

        ITransform Transform { get; }

        bool Dead { get; }

        void Die(Action<IEnemyView> showSoul);

        void VisualizeDamage(Color color);

        void ChangeArmor(int slot, int armorId, bool renderersEnabled);

        void WearArmor(pArmor armor, bool renderersEnabled);

        void Resurrect();
    }
}
