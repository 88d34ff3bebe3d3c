/*
 * A player entity joining IEntity and ILivingEntity. It adds movement input (forward, strafe,
 * jump, move down), checks for water, lava and ladder, battle and digging state, game mode and
 * facing direction.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Entity {
    public interface IPlayer : IEntity, ILivingEntity {
        event Action EntityDamaged;
        int CurrentAttackTicks { get; set; }
        /// <summary>
        /// Redeclares Id with a getter only; through an IPlayer reference this hides the settable
        /// IEntity.Id, which stays reachable through IEntity.
        /// </summary>
        long Id { get; }
        BlockData GetBlockStandingOn();
        float GetCurrentRotationX();
        float GetCurrentRotationY();
        GameMode GameMode { get; set; }
        CardinalDirections GetPlayerDirection();
        bool InBattle { get; set; }
        bool IsDigging { get; set; }
        bool IsInLava { get;}
        bool IsInWater { get;}
        bool IsJumping { get; set; }
        bool IsMoveDown { get; set; }
        bool IsOnLadder { get; }
        float LandMovementFactor { get;}
        int MinTimeBetweenMoveActionMilliseconds { get; set; }
        float MoveForward { get; set; }
        float MoveStrafing { get; set; }
        /// <summary>
        /// A Quaternion Rotation that hides the Vector3 Rotation of IEntity, so the type of the
        /// reference decides which one a caller reaches.
        /// </summary>
        Quaternion Rotation { get; set; }
        float SpeedMultiplier { get; set; }
        bool HorizontalMovementMode { get; set; }
    }
}
