/*
 * Player view contract. It covers camera-side queries such as screen and viewport rays, the head
 * transform and the audio listener, together with position, look rotation, animations, and light
 * and far clip settings.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using Uniject;
using UnityEngine;
using ITransform = Uniject.ITransform;

namespace Planet.View.Entity
{
    public interface IPlayerView : IEntityView
    {
        event Action AnimationBlockHit;
        event Action AnimationEat;
        event Action AnimationWalk;
        event Action Jumped;
        event Action<Model.Map.Block.BlockData> PlayStepSound;
        /// <summary>
        /// Binds to the six-argument delegate declared beside IEnemyView in this namespace; the
        /// arguments are a Vector3, two floats, a long and two bools.
        /// </summary>
        event Action<Vector3, float, float, long, bool, bool> TransformChanged;

        AudioListener AudioListener { get; }
        /// <summary>
        /// Redeclares IEntityView.Enabled with a setter added; callers holding only an IEntityView
        /// reference see just the getter.
        /// </summary>
        bool Enabled { get; set; }
        ITransform Head { get; }
        bool IsWalk { get; }
        bool IsCameraAnimated { get; }
        Vector3 Position { get; set; }
        void BuildAnimation( bool once );
        void DigAnimation( bool once );
        void Initialize();
        void Look(Quaternion rotation);

        void RestoreCameraPosition( Vector3 eyeOffset );
        Ray ScreenPointToRay( Vector3 position );
        void SetCurrentItem( ItemStack itemStack );

        void SetFarClip( float fogDistance );
        void SetLight( float shadeCoeff );

        void StartDieAnimation();

        void StopDigAnimation();

        void TwitchCamera();

        Ray ViewportPointToRay( Vector3 position );

        void WalkAnimation( bool state );

        void UpdateSkin();
    }
}
