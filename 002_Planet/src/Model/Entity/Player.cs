/*
 * Models the player as a living entity 0.6 wide and 1.8 high, whose id comes from the account and
 * whose step height follows the auto-jump option. Input code writes movement flags and Motion,
 * which is scaled by SpeedMultiplier on every write. IsOnLadder, IsInWater and GetBlockStandingOn
 * sample map blocks at the player's feet. Fall distance is gathered by CalculateFallDistance,
 * which on landing calls Fall and so raises the LivingEntity falling event when gravity is on.
 */
namespace Planet.Model.Entity
{
    using System;
    using Planet.Enums;
    using Planet.Model.Map;
    using Planet.Model.Map.Block;
    using Planet.Model.Map.Block.Material;
    using Planet.Model.Options;
    using Planet.Tools.Map;
    using UnityEngine;

    public class Player : LivingEntity, IPlayer
    {
        private const int DefaultMinTimeBetweenMoveActionMilliseconds = 1000;

        public float SpeedMultiplier { get; set; }

        public const float MaxFallSpeed = 20f;
        
        private readonly IOptions _options;
        private readonly IAccount _account;

        public Player(IMap map, IOptions options, IAccount account) : base(map)
        {
            _options = options;
            _account = account;
            MinTimeBetweenMoveActionMilliseconds = DefaultMinTimeBetweenMoveActionMilliseconds;
            SpeedMultiplier = 1f;
        }

        public event Action EntityDamaged;

        public bool InBattle { get; set; }

        public GameMode GameMode { get; set; }

        /// <summary>
        /// Minimum time between mouse action move action in milliseconds.
        /// </summary>
        public int MinTimeBetweenMoveActionMilliseconds { get; set;}

        public override float Width
        {
            get { return 0.6f; }
        }
        
        protected override void OnEntityDamaged()
        {
            if (EntityDamaged != null)
                EntityDamaged();
        }

        public override void Fall(float fallBlockCount)
        {
            if (IsGravity) base.Fall(fallBlockCount);
        }

        public override float Height { get{ return 1.8f; } }
        
        /// <summary>
        /// With auto-jump on, the player steps up a full block; otherwise only half a block.
        /// </summary>
        public override float StepHeight { get { return _options.AutoJump ? 1f : 0.5f; } }

        /// <summary>
        /// This Quaternion hides the Vector3 Rotation on Entity; the rotation getters below use it,
        /// while code holding an Entity reference reads the base property.
        /// </summary>
        public Quaternion Rotation { get; set; }

        public override bool CanBePushed
        {
            get { return false; }
        }

        public override bool CanBeCollidedWith
        {
            get { return true; }
        }

        public bool IsOnLadder
        {
            get
            {
                // Samples the block at the bottom of the bounding box rather than at Position.y,
                // and reports true only for block id 65.
                int i = Mathf.FloorToInt(Position.x);
                int j = Mathf.FloorToInt(BoundingBox.MinY);
                int k = Mathf.FloorToInt(Position.z);
                BlockData blockId = Map.GetBlockData(i, j, k);
                return blockId.Id == 65;
            }
        }

        /// <summary>
        /// Is the player control mode changed to be able to down, really used in creative mode.
        /// </summary>
        public bool IsMoveDown { get; set; }

        /// <summary>
        /// True when jump button was pressed.
        /// </summary>
        public bool IsJumping { get; set; }


        /// <summary>
        /// Value from player input, controls for controlling player run.
        /// </summary>
        public float MoveForward { get; set; }

        /// <summary>
        /// Value from player input, controls for controlling player run.
        /// </summary>
        public float MoveStrafing { get; set; }

        /// <summary>
        /// The amount of ticks the current attack has been going on.
        /// </summary>
        public int CurrentAttackTicks { get; set; }

        /// <summary>
        /// True when player is digging.
        /// </summary>
        public bool IsDigging { get; set; }

        public static float MaxWalkSpeedMultiplier
        {
            get { return 1f; }
        }

        public override Vector3 Motion
        {
            get { return base.Motion; }
            set
            {
                // The stored value is already scaled, so the getter returns it scaled: with
                // multiplier 2, writing (1, 0, 0) stores (2, 0, 0), and Motion = Motion doubles it
                // again.
                base.Motion = value * SpeedMultiplier;
            }
        }

        public float LandMovementFactor
        {
            get { return 0.1f * MaxWalkSpeedMultiplier; }
        }

        public bool IsInLava
        {
            get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y, Position3I.Z) == BlockMaterial.Lava; }
        }

        public bool IsInWater
        {
            // Counts as in water when either the feet block or the one above it is water; IsInLava
            // checks the feet block only.
            get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y, Position3I.Z) == BlockMaterial.Water || Map.GetBlockMaterial(Position3I.X, Position3I.Y + 1, Position3I.Z) == BlockMaterial.Water; }
        }

        public bool HorizontalMovementMode { get; set; }

        public override long Id
        {
            get { return _account.PlayerId; }
        }

        public float GetCurrentRotationY()
        {
            // Converts degrees to radians and wraps at a full turn: a yaw of 90 degrees gives
            // about 1.571.
            return (Rotation.eulerAngles.y * 0.01745329f) % 6.283186f; //H 
        }

        public float GetCurrentRotationX()
        {
            return (Rotation.eulerAngles.x * 0.01745329f) % 6.283186f; //V 
        }

        public BlockData GetBlockStandingOn()
        {
            // Samples 0.1 below the feet so a player standing exactly on a block surface reads
            // that block, not the cell at its own height.
            return Map.GetBlockData(Vector3i.Unity2MapPosition(Position - new Vector3(0, 0.1f, 0)));
        }

        public CardinalDirections GetPlayerDirection()
        {
            float yDegrees = GetCurrentRotationY();
            return yDegrees.GetCardinalDirectionByRotation();
        }

        /// <summary>
        /// While airborne, each downward motionY adds its size to FallDistance and upward motion
        /// adds nothing. On the first grounded call a positive total goes to Fall and is reset,
        /// e.g. six ticks at -0.5 give 3, which LivingEntity rounds up before raising
        /// EntityFalling. With gravity off the distance is still cleared but no event is raised.
        /// </summary>
        public override void CalculateFallDistance(float motionY)
        {
            if (IsGrounded)
            {
                if (FallDistance > 0.0f)
                {
                    Fall(FallDistance);
                    FallDistance = 0.0f;
                }
                return;
            }
            if (motionY < 0.0)
                FallDistance -= motionY;
        }
    }
}
