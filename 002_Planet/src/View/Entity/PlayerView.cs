/*
 * Drives the local player's movement each game tick and shows it through the first-person camera.
 * The constructor subscribes to the time controller's Tick. On each tick, TimeControllerOnTick
 * reports the last position, applies jump and descend input, and runs MoveEntityWithHeading. That
 * method uses MoveFlying to turn strafe and forward input into motion and MoveEntity to apply it.
 * Position reports go out through TransformChanged, throttled by the player's minimum move period,
 * and step sounds go out through PlayStepSound. Each frame, Update copies the head rotation to the
 * player so movement follows the camera, and orbits the camera while the death animation runs.
 */
namespace Planet.View.Entity
{
    using System;
    using System.Collections.Generic;
    using Model.Entity;
    using Model.Map.Block;
    using Planet.Controller;
    using Planet.Model.Entity;
    using Planet.Model.Map;
    using Planet.Model.Map.Item;
    using Planet.Tools.Map;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class PlayerView : EntityView, IEntityView, IPlayerView
    {
        private const float BaseSpeedMultiplier = 1f;

        /// <summary>
        /// In DateTime ticks of 100 ns, so 2,500,000 is a quarter of a second between step sounds.
        /// </summary>
        private const long MinDelayBetweenStepSound = 2500000L;

        /// <summary>
        /// Share of speed regained over the restore period, added on top of BaseSpeedMultiplier
        /// during the ramp.
        /// </summary>
        private const float RemainderSpeedMultiplier = 0f;

        /// <summary>
        /// Number of ticks over which speed is restored after damage; it is also the divisor of the
        /// ramp.
        /// </summary>
        private const int RestoreSpeedTimeout = 80;

        /// <summary>
        /// Ticks to wait after damage before the restore ramp starts.
        /// </summary>
        private const int TimeoutToIncreaseSpeed = 20;

        /// <summary>
        /// Wraps the body model, which is shown only while dying; StartDieAnimation tips it over
        /// and RestoreCameraPosition resets it.
        /// </summary>
        private readonly ITransform _deadPlayerModel;

        private readonly IPlayer _player;

        private readonly IPlayerHandView _playerHandView;

        private readonly ITimeController _timeController;

        private float _angle;

        /// <summary>
        /// Set by StartDieAnimation; while it is set and the player is dead, Update orbits the
        /// camera around the body.
        /// </summary>
        private bool _dieAnimationStarted;

        /// <summary>
        /// Guards TwitchCamera so a new twitch cannot start until the reset tween has finished.
        /// </summary>
        private bool _isDamageAnimating;

        /// <summary>
        /// Grounded state from the previous tick, used to detect the tick of landing.
        /// </summary>
        private bool _isGrounded;

        /// <summary>
        /// Latched true on landing and cleared only once a TransformChanged report carrying it has
        /// been sent.
        /// </summary>
        private bool _isLanding;

        /// <summary>
        /// Jump cooldown in ticks: set to 10 after each jump, counted down each tick, and cleared
        /// when jump is released.
        /// </summary>
        private int _jumpTicks;

        /// <summary>
        /// Map block that held the head at the last report, used to flag when the head enters a new
        /// block.
        /// </summary>
        private Vector3i _lastHeadPosition;

        /// <summary>
        /// Milliseconds (UTC ticks / 10000) of the last TransformChanged; 0 lets the next report
        /// through at once.
        /// </summary>
        private long _lastMoveTime;

        private long _lastPlayStepSoundTick;

        /// <summary>
        /// Last reported feet position and yaw; a new report is due only when either one differs.
        /// </summary>
        private Vector3 _lastSentPosition;

        private float _lastSentRotationY;

        /// <summary>
        /// Ticks of speed restore still left after damage.
        /// </summary>
        private long _restoreSpeedTimeout;

        /// <summary>
        /// Time controller tick count at the last damage.
        /// </summary>
        private long _startDamageTime;

        [Specify("Camera/Main Camera")]
        private TweenPosition _tweenPositionCamera;

        [Specify("Camera")]
        private AudioListener _audioListener;

        [Specify("Camera/Main Camera")]
        private Camera _camera;

        [Specify("Camera")]
        private GameObject _head;

        [Specify("player")]
        private GameObject _playerModel;

        public PlayerView([Resource("Prefabs/Entity/Player")] TestableGameObject obj, 
            IPlayer player, 
            ITimeController timeController, 
            IPlayerHandView playerHandView) : base(obj, player, timeController)
        {
            _player = player;
            _player.EntityDamaged += PlayerOnEntityDamaged;
            _timeController = timeController;
            _playerHandView = playerHandView;
            _timeController.Tick += TimeControllerOnTick;
            // Head wraps the camera object, so every head move or look also turns the camera.
            Head = new UnityTransform(_head.gameObject);
            _deadPlayerModel = new UnityTransform(_playerModel);
            _playerHandView.AnimationEat += PlayerHandViewOnAnimationEat;
            _playerHandView.AnimationHitTargetBlock += PlayerHandViewOnAnimationHitTargetBlock;
            _playerHandView.AnimationWalk += PlayerHandViewOnAnimationWalk;
        }

        public event Action AnimationBlockHit;

        public event Action AnimationEat;

        public event Action AnimationWalk;

        public event Action Jumped;

        public event Action<BlockData> PlayStepSound;

        public event Action<Vector3, float, float, long, bool, bool> TransformChanged;

        public AudioListener AudioListener
        {
            get { return _audioListener; }
        }

        public bool Enabled
        {
            get { return _player.Enabled; }

            set
            {
                // Resetting the timestamp lets the first movement after enabling be reported
                // without waiting for the move period.
                _lastMoveTime = 0;
                _player.Enabled = value;
                _playerHandView.Enabled = value;
            }
        }

        public ITransform Head { get; private set; }

        public bool IsWalk
        {
            get { return _playerHandView.IsWalk; }
        }

        public bool IsCameraAnimated { get; private set; }

        public Vector3 Position
        {
            get { return Obj.Transform.Position; }

            set
            {
                Obj.Transform.Position = value;
                NextPosition = value;
            }
        }

        public void BuildAnimation(bool once)
        {
            _playerHandView.BuildAnimation(once);
        }

        public void DigAnimation(bool once)
        {
            _playerHandView.DigAnimation(once);
        }

        public void Initialize()
        {
            _restoreSpeedTimeout = 0;
        }

        public void Look(Quaternion rotation)
        {
            Head.LocalRotation = rotation;
        }

        public void RestoreCameraPosition(Vector3 eyeOffset)
        {
            // Undoes StartDieAnimation: resets the body tilt and offset, hides the body, stops the
            // orbit and puts the camera back at eye height.
            _deadPlayerModel.LocalRotation = Quaternion.Euler(Vector3.zero);
            _deadPlayerModel.LocalPosition = Vector3.zero;
            _playerModel.SetActive(false);
            _dieAnimationStarted = false;
            Head.LocalPosition = eyeOffset;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return _camera.ScreenPointToRay(position);
        }

        public void SetCurrentItem(ItemStack itemStack)
        {
            _playerHandView.ItemStack = itemStack;
        }

        public void SetFarClip(float fogDistance)
        {
            _camera.farClipPlane = fogDistance;
        }

        public void SetLight(float shadeCoeff)
        {
            _playerHandView.ChangeLightLevel(shadeCoeff);
        }

        public void StartDieAnimation()
        {
            _playerModel.SetActive(true);
            // Lifts the body by half its height, then tweens over 0.5 s a quarter turn that swaps
            // its up axis for back, so the body falls onto its back.
            _deadPlayerModel.LocalPosition = new Vector3(0f, 0f, _player.Height / 2); 
            Holoville.HOTween.HOTween.To(_deadPlayerModel, 0.5f, new Holoville.HOTween.TweenParms().Prop("LocalRotation",
                    _deadPlayerModel.LocalRotation * Quaternion.FromToRotation(Vector3.up, Vector3.back))
                .Ease(Holoville.HOTween.EaseType.EaseInCubic));
            // Raises the camera by 0.4 and aims it at the body; Update then orbits from here,
            // starting at angle 0.
            Head.LocalPosition += new Vector3(0f, 0.4f, 0f);
            Head.LookAt(_player.BoundingBox.Center);
            _dieAnimationStarted = true;
            _angle = 0f;
        }

        public void StopDigAnimation()
        {
            _playerHandView.StopDigAnimation();
        }

        public void TwitchCamera()
        {
            // Ignored while a twitch is running or the player is dead, so tweens do not stack or
            // fight the death camera.
            if (_isDamageAnimating || !_player.IsAlive)
            {
                return;
            }

            _isDamageAnimating = true;
            // The rotation before the twitch is captured so that ResetCamera can return to it.
            var rotation = Head.LocalRotation.eulerAngles;

            // Rolls the head 5 degrees over 0.15 s, independent of time scale; ResetCamera then
            // rolls it back over another 0.15 s and clears the guard.
            Holoville.HOTween.HOTween.To(Head, 0.15f, new Holoville.HOTween.TweenParms().Prop("LocalRotation",
                Quaternion.Euler(new Vector3(rotation.x, rotation.y, rotation.z + 5))).UpdateType(
                    Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate).OnComplete(data => {
                        ResetCamera(rotation);
            }));
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            return _camera.ViewportPointToRay(position);
        }

        public void WalkAnimation(bool state)
        {
            _playerHandView.WalkAnimation(state);
            IsCameraAnimated = state;
            _tweenPositionCamera.enabled = state;
            // When walking stops in the middle of digging, the continuous dig animation starts
            // again.
            if (!state && _player.IsDigging)
            {
                DigAnimation(false);
            }
        }

        public void UpdateSkin()
        {
            _playerHandView.UpdateSkin();
        }

        private void CameraAnimationFinished()
        {
            _isDamageAnimating = false;
        }

        /// <summary>
        /// Check time between move actions of player.
        /// </summary>
        /// <returns>True if the time exceeds the minimum.</returns>
        private bool CheckMoveEventPeriod()
        {
            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. For example,
            // with the last move at 1000 ms, now at 1040 ms and a minimum of 50, 40 < 50 gives
            // false.
            return DateTime.UtcNow.Ticks/10000 - _lastMoveTime >=
                   _player.MinTimeBetweenMoveActionMilliseconds;
        }

        /// <summary>
        /// Raises PlayStepSound when the player moves on the ground under gravity, at most once per
        /// MinDelayBetweenStepSound. It is called before the move-period throttle, so only its own
        /// delay limits the sound rate.
        /// </summary>
        private void CheckPlayStepSound()
        {
            if (!_player.IsGrounded)
            {
                return;
            }

            // A step is too slow unless, on land, the squared speed exceeds 0.01 (speed above
            // 0.1); in water, above 0.001 (about 0.032) is enough.
            if (_player.Motion.sqrMagnitude <= 0.01f && (!_player.IsInWater || _player.Motion.sqrMagnitude <= 0.001f))
            {
                return;
            }

            if (!_player.IsGravity)
            {
                return;
            }

            if (DateTime.Now.Ticks - _lastPlayStepSoundTick < MinDelayBetweenStepSound)
            {
                return;
            }

            var blockData = _player.GetBlockStandingOn();
            // In water, the sound comes from the block at the player's position rather than the
            // block under the feet.
            if (_player.IsInWater)
            {
                blockData = _player.Map.GetBlockData((Vector3i)_player.Position);
            }
            
            // Stub or empty blocks make no sound, and the timestamp is left unchanged so the next
            // tick can try again.
            if (blockData.IsStub || blockData.IsEmpty)
            {
                return;
            }

            OnPlayStepSound(blockData);
            _lastPlayStepSoundTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Decides whether to raise TransformChanged. A report is due when the feet position or the
        /// yaw changed, or when a landing is pending. It is skipped while the move period has not
        /// passed or the player's chunk is not loaded, and in both cases the last sent values stay
        /// as they were, so the change is found again next tick.
        /// </summary>
        private void CheckPositionChange()
        {
            // The reported position is the bottom centre of the bounding box, that is, the feet.
            Vector3 positionForSend = new Vector3(_player.BoundingBox.Center.x,
                _player.BoundingBox.MinY,
                _player.BoundingBox.Center.z);
            float heading = _player.GetCurrentRotationY();
            float pitch = _player.GetCurrentRotationX();

            // Latch: it becomes true on the tick that grounded goes from false to true, and stays
            // true while grounded until it is sent. For example, if that first report is
            // throttled, _isLanding keeps the value true on the next tick.
            _isLanding = _player.IsGrounded && (!_isGrounded || _isLanding);
            _isGrounded = _player.IsGrounded;

            // The 0.01 yaw threshold ignores tiny changes of the heading.
            if (!_lastSentPosition.EqualTo(positionForSend) || 
                MathU.Abs(heading - _lastSentRotationY) >= 0.01f ||
                _isLanding)
            {
                CheckPlayStepSound();

                if (!CheckMoveEventPeriod())
                {                    
                    return;
                }

                Vector2i currentChunkPosition = _player.ChunkPosition;

                if (!_player.Map.IsChunkPresent(currentChunkPosition))
                {
                    return;
                }

                _lastSentRotationY = heading;
                _lastSentPosition = positionForSend;
                Vector3i currentHeadPosition = Vector3i.Unity2MapPosition(Head.Position);
                // Flags when the head has moved into another map block since the last report.
                var hasChangedBlock = _lastHeadPosition != currentHeadPosition;
                _lastHeadPosition = currentHeadPosition;
                // Clamps the feet height to the range 0 to SIZE_Y - Height - 0.001, so the whole
                // box stays below the chunk's top.
                positionForSend.Set(positionForSend.x,
                        MathU.Clamp(positionForSend.y, 0,
                            Chunk.SIZE_Y - _player.Height - 0.001f),
                        positionForSend.z);
                _lastMoveTime = DateTime.UtcNow.Ticks / 10000L;
                OnTransformChanged(positionForSend, heading, pitch, _lastMoveTime, hasChangedBlock,
                    _isLanding);
                _isLanding = false;
            }
        }

        /// <summary>
        /// True when the box, shifted by the offset, hits no colliding boxes and no liquid; used to
        /// tell whether the player can climb out of liquid onto a ledge.
        /// </summary>
        private bool IsOffsetPositionInLiquid(float x, float y, float z)
        {
            AABB aabb = _player.BoundingBox.GetOffsetBoundingBox(x, y, z);
            List<AABB> boundingBoxes = _player.Map.GetCollidingBoundingBoxes(aabb);
            return boundingBoxes.Count == 0 && !_player.Map.IsAnyLiquid(aabb);
        }

        private void Jump()
        {
            // Replaces vertical motion with a fixed launch speed scaled by
            // Player.MaxWalkSpeedMultiplier; horizontal motion is kept.
            _player.Motion = new Vector3(_player.Motion.x,
                0.42f*Player.MaxWalkSpeedMultiplier,
                _player.Motion.z);
        }

        /// <summary>
        /// Applies one tick of physics: input acceleration through MoveFlying, the move through
        /// MoveEntity, then gravity and damping. Liquid, and ground or air, use separate constants,
        /// and the resulting Motion carries into the next tick.
        /// </summary>
        private void MoveEntityWithHeading(float strafe, float forward)
        {
            var isInWater = _player.IsInWater;
            var inLava = _player.IsInLava;

            if (isInWater || inLava)
            {
                if (isInWater)
                {
                    // Water cancels the build-up of fall distance; lava does not.
                    _player.FallDistance = 0f;
                }

                float startY = _player.Position.y;
                // In liquid, acceleration is a fixed 0.02 whatever block lies below.
                MoveFlying(strafe, forward, 0.02f);
                MoveEntity(_player.Motion.x, _player.Motion.y, _player.Motion.z);

                // Heavy drag: water keeps 80% of motion per tick, lava 50%.
                _player.Motion *= isInWater ? 0.8f : 0.5f;

                if (_player.IsGravity || _player.IsMoveDown)
                {
                    _player.Motion -= new Vector3(0, 0.02f, 0);
                }

                // Pushing against a wall: if the box raised 0.6 above the tick's starting height
                // (less the rise already made) is free of blocks and liquid, vertical speed is set
                // to 0.3 to climb out.
                if (_player.IsCollidedHorizontally && 
                    IsOffsetPositionInLiquid(_player.Motion.x, _player.Motion.y + 0.6f - _player.Position.y + startY, _player.Motion.z))
                {
                    _player.Motion = new Vector3(_player.Motion.x, 0.3f, _player.Motion.z);
                }
            } 
            else
            {
                // 0.546 is the air and default friction; on the ground, the block below sets it as
                // its slipperiness times 0.91.
                float friction = 0.546f;

                if (_player.IsGrounded)
                {
                    friction = 0.546f;
                    // The block directly under the feet, one below the bottom of the bounding box.
                    Block blockBelow = _player.Map.GetBlock(MathU.FastFloor(_player.Position.x), MathU.FastFloor(_player.BoundingBox.MinY) - 1, MathU.FastFloor(_player.Position.z));

                    if (blockBelow != null)
                    {    
                        friction = blockBelow.Slipperiness * 0.91f;
                    }
                }

                // Acceleration grows as friction shrinks: at the default 0.546, 0.546 cubed is
                // about 0.1628, so accelerationScale is about 1.
                var accelerationScale = 0.16277136f / (friction * friction * friction);
                // For example, a block with slipperiness 0.98 gives friction 0.8918, a cube of
                // about 0.709 and a scale of about 0.23, so slippery ground accelerates more
                // slowly.
                var moveFactor = _player.LandMovementFactor * accelerationScale;
                MoveFlying(strafe, forward, moveFactor);
                // Friction is read again here for the damping step at the end of the tick.
                friction = 0.546f;

                if (_player.IsGrounded)
                {
                    friction = 0.546f;
                    Block blockBelow = _player.Map.GetBlock(MathU.FastFloor(_player.Position.x), MathU.FastFloor(_player.BoundingBox.MinY) - 1, MathU.FastFloor(_player.Position.z));
                    if (blockBelow != null)
                    {
                        friction = blockBelow.Slipperiness * 0.91f;
                    }
                }

                var onLadder = _player.IsOnLadder;
                // On a ladder, horizontal speed is clamped to ±0.15, falling is limited to 0.15
                // per tick, fall distance is reset and sneaking stops any descent.
                if (onLadder)
                {
                    var motion = new Vector3((_player.Motion.x), (_player.Motion.y), (_player.Motion.z));
                    if (_player.Motion.x < -0.15f)
                    {
                        motion.x = -0.15f;
                    }
                    if (_player.Motion.x > 0.15f)
                    {
                        motion.x = 0.15f;
                    }
                    if (_player.Motion.z < -0.15f)
                    {
                        motion.z = -0.15f;
                    }
                    if (_player.Motion.z > 0.15f)
                    {
                        motion.z = 0.15f;
                    }

                    _player.FallDistance = 0f;
                    if (_player.Motion.y < -0.15f)
                    {
                        motion.y = -0.15f;
                    }
                    if (_player.IsSneaking)
                    {
                        if (_player.Motion.y < 0f)
                        {
                            motion.y = 0f;
                        }
                    }

                    _player.Motion = motion;
                }

                MoveEntity(_player.Motion.x, _player.Motion.y, _player.Motion.z);
                // Pushing into the wall while on a ladder climbs at 0.2 per tick.
                if (_player.IsCollidedHorizontally && onLadder)
                {
                    _player.Motion = new Vector3(_player.Motion.x, 0.2f, _player.Motion.z);
                }

                if (_player.IsGravity)
                {
                    // Gravity subtracts 0.08 per tick after the move, so it takes effect on the
                    // next tick.
                    _player.Motion -= new Vector3(0, 0.08f, 0);
                }

                // In flight with no input, all motion stops at once instead of drifting.
                if (MathU.Approximately(strafe, 0f, 1E-06f) 
                    && MathU.Approximately(forward, 0f, 1E-06f)
                    && !_player.IsGravity)
                {
                    friction = 0;
                }

                // Damping: horizontal motion always by friction; vertical motion by 0.98 under
                // gravity and by friction in flight.
                _player.Motion = new Vector3(
                    _player.Motion.x * friction, 
                    _player.Motion.y * (!_player.IsGravity ? friction : 0.98f), 
                    _player.Motion.z * friction);
            }
        }

        /// <summary>
        /// Adds input acceleration to Motion. Input is normalised so diagonal movement is no faster
        /// than straight movement, but a length under 1 is not scaled up. For example, strafe 1 and
        /// forward 1 give a length of 1.414, so each is scaled to about 0.707 * coof; strafe 0.5
        /// alone has its length clamped to 1, giving 0.5 * coof.
        /// </summary>
        private void MoveFlying(float strafe, float forward, float coof) 
        {
            var distance = strafe * strafe + forward * forward;

            // Below a squared length of 0.0001 the input counts as none and Motion is left
            // untouched.
            if (distance >= 0.0001f)
            {
                distance = MathU.Sqrt(distance);
                if (distance < 1f)
                {
                    distance = 1f;
                }
                distance = coof / distance;
                strafe *= distance;
                forward *= distance;

                if (_player.IsGravity)
                {
                    // Under gravity only the head's yaw (degrees converted to radians) is used, so
                    // looking up or down never adds vertical motion.
                    var yawRad = 0.01745329f*Head.Rotation.eulerAngles.y;

                    var sinYaw = MathU.Sin(yawRad);
                    var cosYaw = MathU.Cos(yawRad);
                    var x = strafe*sinYaw - forward*cosYaw;
                    var y = forward*sinYaw + strafe*cosYaw;
                    var motion = new Vector3(x, 0f, y);
                    _player.Motion += motion;
                } 
                else
                {
                    Vector3 motion = new Vector3(-forward, 0f, strafe);

                    // In flight the input follows the full head rotation, or only its yaw when
                    // HorizontalMovementMode is set.
                    Quaternion rotation = _player.HorizontalMovementMode ?
                        Quaternion.Euler(0f, Head.Rotation.eulerAngles.y, 0f) :
                        Head.Rotation;

                    _player.Motion += rotation * motion;
                }
            }
        }

        public override void OnDestroy()
        {
            if (_timeController != null)
            {
                _timeController.Tick -= TimeControllerOnTick;
            }

            base.OnDestroy();
        }

        private void OnJumped()
        {
            var handler = Jumped;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock,
            bool isLanding)
        {
            Action<Vector3, float, float, long, bool, bool> handler = TransformChanged;
            if (handler != null)
            {
                handler(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
            }
        }

        private void OnPlayStepSound(BlockData blockData)
        {
            if (PlayStepSound != null)
            {
                PlayStepSound(blockData);
            }
        }

        private void PlayerHandViewOnAnimationEat()
        {
            Action handler = AnimationEat;
            if (handler != null) handler();
        }

        private void PlayerHandViewOnAnimationHitTargetBlock()
        {
            Action handler = AnimationBlockHit;
            if (handler != null) handler();
        }

        private void PlayerHandViewOnAnimationWalk()
        {
            Action handler = AnimationWalk;
            if (handler != null) handler();
        }

        private void PlayerOnEntityDamaged()
        {
            // Damage drops speed to BaseSpeedMultiplier and starts the restore countdown from the
            // current tick.
            _player.SpeedMultiplier = BaseSpeedMultiplier;
            _restoreSpeedTimeout = RestoreSpeedTimeout;
            _startDamageTime = _timeController.Ticks;
        }

        private void ResetCamera(Vector3 rotation)
        {
            Holoville.HOTween.HOTween.To(Head, 0.15f, new Holoville.HOTween.TweenParms().Prop("LocalRotation",
                Quaternion.Euler(rotation)).UpdateType(
                    Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate).OnComplete(data =>
                    {
                        CameraAnimationFinished();
                    }));
        }

        /// <summary>
        /// Runs once per game tick while the player is enabled. The previous tick's result is
        /// reported first, then input adjusts Motion, and MoveEntityWithHeading applies it.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (!_player.Enabled)
            {
                return;
            }

            CheckPositionChange();
            if (_jumpTicks > 0)
            {
                _jumpTicks--;
            }

            // Components under 0.005 are snapped to zero, so leftover damped motion does not keep
            // the player creeping.
            var motionX = MathU.Abs(_player.Motion.x) < 0.005f ? 0f : _player.Motion.x;
            var motionY = MathU.Abs(_player.Motion.y) < 0.005f ? 0f : _player.Motion.y;
            var motionZ = MathU.Abs(_player.Motion.z) < 0.005f ? 0f : _player.Motion.z;
            _player.Motion = new Vector3(motionX, motionY, motionZ);

            if (_player.IsJumping)
            {
                if (!_player.IsInWater && !_player.IsInLava)
                {
                    // A ground jump needs contact and an expired cooldown. Without gravity, jump
                    // always moves up, but only a real ground jump under gravity raises Jumped.
                    var canJump = _player.IsGrounded && _jumpTicks == 0;
                    if (canJump || !_player.IsGravity)
                    {
                        if (canJump && _player.IsGravity)
                        {
                            OnJumped();
                        }

                        Jump();
                        _jumpTicks = 10;
                    }
                } 
                else
                {
                    // In water or lava, holding jump swims upward by 0.04 per tick.
                    _player.Motion = new Vector3(_player.Motion.x,
                        _player.Motion.y + 0.04f,
                        _player.Motion.z);
                }
            } 
            else
            {
                // Releasing jump clears the cooldown, so the next press on the ground jumps at
                // once.
                _jumpTicks = 0;
            }

            // Descend input applies only in flight, so it is cleared whenever gravity is on.
            if (_player.IsGravity)
            {
                _player.IsMoveDown = false;
            }

            if (_player.IsMoveDown && 
                !_player.IsGravity &&
                !_player.IsInLava &&
                !_player.IsInWater)
            {
                _player.Motion = new Vector3(_player.Motion.x,
                    -0.42f*Player.MaxWalkSpeedMultiplier,
                    _player.Motion.z);
            }

            MoveEntityWithHeading(_player.MoveStrafing, _player.MoveForward);

            if (_player.CurrentAttackTicks > 0)
            {
                _player.CurrentAttackTicks--;
            }

            // Once TimeoutToIncreaseSpeed ticks have passed since the damage, the multiplier
            // becomes 1 plus (ticks past that delay / RestoreSpeedTimeout) times
            // RemainderSpeedMultiplier, clamped to 0..1. With RemainderSpeedMultiplier at 0, it
            // stays at 1.
            if (_restoreSpeedTimeout > 0 && _timeController.Ticks > _startDamageTime + TimeoutToIncreaseSpeed) 
            {
                _restoreSpeedTimeout--;
                _player.SpeedMultiplier =
                    MathU.Clamp01(BaseSpeedMultiplier + 
                    ((_timeController.Ticks - _startDamageTime - TimeoutToIncreaseSpeed) / (float)RestoreSpeedTimeout) *
                    RemainderSpeedMultiplier);
            }
        }

        public override void Update()
        {
            // The death orbit runs before the Enabled check, so it keeps going while the player is
            // disabled.
            if (!_player.IsAlive && _dieAnimationStarted)
            {
                // The angle grows by 30 degrees per second, so the camera circles at radius 0.2
                // once every 12 seconds, looking at a point 0.15 off the body centre.
                _angle += 30f * UnityEngine.Time.deltaTime;
                var cosAngle = MathU.Cos(_angle * 0.01745329f);
                var sinAngle = MathU.Sin(_angle * 0.01745329f);
                Head.LocalPosition = new Vector3(0.2f * cosAngle, Head.LocalPosition.y, 0.2f * sinAngle);
                Head.LookAt(new Vector3(_player.BoundingBox.Center.x + 0.15f * cosAngle, _player.BoundingBox.Center.y,
                   _player.BoundingBox.Center.z + 0.15f * sinAngle));
            }

            if (!_player.Enabled)
                return;

            if (Head != null)
            {
                // Keeps the player's rotation in step with the camera head every frame.
                _player.Rotation = Head.Rotation;
            }

            base.Update();
        }
    }
}
