/*
 * Sits between the player model (_player) and its view. Movement, rotation, digging, flying and
 * damage calls are written to the model and mirrored to the view, while view callbacks for steps,
 * jumps, landing, eating and block hits become sounds or re-raised events. On each block change it
 * rechecks the lighting at the head and starts or stops the water, lava and gurgle sounds, keeping
 * the _isIn flags so each sound switches only on entering or leaving. CreateInventory must run
 * before Initialize or any current-item access, because those read InventoryController.
 */
using System;
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using Uniject;
using ITransform = Uniject.ITransform;
using Quaternion = UnityEngine.Quaternion;

namespace Planet.Controller.Entity
{
	public class PlayerController : IPlayerController
	{
		/// <summary>
		/// Value that ResetAttackTicks writes into the model's attack tick counter.
		/// </summary>
		private const int MaxAttackTimeout = 20;
		/// <summary>
		/// Light level at which CheckCurrentItemLightLevelChanged returns without touching the view
		/// or _prevLightLevel.
		/// </summary>
		private const byte UnlitLightLevel = 255;

		private readonly IAudioController _audioController;
		private readonly IEnvironmentController _environmentController;
		private readonly IFactory<IPlayerInventoryController> _inventoryControllerFactory;
		private readonly IOptions _options;
		private readonly IPlayer _player;
		private readonly IPlayerView _playerView;
		/// <summary>
		/// Eye height above the model position, used by EyePosition and when restoring the camera
		/// on respawn.
		/// </summary>
		private readonly UnityEngine.Vector3 _eyeOffset = new UnityEngine.Vector3(0.0f, 1.6f, 0.0f);
		private IPlayerInventoryController _inventoryController;
		private bool _isInLava;
		private bool _isInWater;
		private bool _isInWaterFlow;
		/// <summary>
		/// Last level sent to the view, so the light is set again only when the level or the held
		/// item changes.
		/// </summary>
		private byte _prevLightLevel;

		public event Action Eat;
		public event Action<int> EntityFalling;
		public event Action<int> HealthChanged;
		public event Action<int[]> HotbarChanged;
		public event Action HitTargetBlock;
		public event Planet.View.Entity.Action<UnityEngine.Vector3, float, float, long, bool, bool> TransformChanged;

		/// <summary>
		/// The model starts disabled, gravity follows the saved fly option, and a single build
		/// animation plays.
		/// </summary>
		public PlayerController(IPlayer player, IPlayerView playerView, IFactory<IPlayerInventoryController> inventoryControllerFactory, IOptions options, IAudioController audioController, IEnvironmentController environmentController)
		{
			_audioController = audioController;
			_environmentController = environmentController;
			_player = player;
			_playerView = playerView;
			_inventoryControllerFactory = inventoryControllerFactory;
			_options = options;
			_playerView.TransformChanged += PlayerViewOnTransformChanged;
			_player.EntityFalling += PlayerOnEntityFalling;
			_player.HealthsChanged += PlayerOnHealthsChanged;
			_player.Enabled = false;
			FlyModeSet(_options.IsFlying);

			_playerView.AnimationEat += PlayerViewOnAnimationEat;
			_playerView.AnimationBlockHit += PlayerViewOnAnimationBlockHit;
			_playerView.PlayStepSound += PlayStepSound;
			_playerView.Jumped += PlayerViewOnJumped;
			_playerView.Grounded += PlayerViewOnGrounded;
			BuildAnimation(true);
		}

		public bool InBattle
		{
			get { return _player.InBattle; }
			set { _player.InBattle = value; }
		}

		public UnityEngine.AudioListener AudioListener
		{
			get { return _playerView.AudioListener; }
		}

		public AABB BoundingBox
		{
			get { return _player.BoundingBox; }
		}

		public Vector2i ChunkPosition
		{
			get { return _player.ChunkPosition; }
		}

		public int CurrentAttackTicks
		{
			get { return _player.CurrentAttackTicks; }
		}

		public ItemStack CurrentItem
		{
			get { return InventoryController.CurrentItem; }
		}

		public int CurrentItemSlot
		{
			get { return InventoryController.CurrentInventorySlot; }
			// Setting the same slot does nothing; a new slot refreshes the held item and its
			// light.
			set
			{
				if (InventoryController.CurrentInventorySlot != value)
					InitializeCurrentItem(value);
			}
		}

		public bool Enabled
		{
			get { return _playerView.Enabled; }
			set { _playerView.Enabled = value; }
		}

		public UnityEngine.Vector3 EyePosition
		{
			get { return _player.Position + _eyeOffset; }
		}

		public ITransform Head
		{
			get { return _playerView.Head; }
		}

		public UnityEngine.Vector2 HeadRotation
		{
			get
			{
				var rot = _player.Rotation.eulerAngles;
				return new UnityEngine.Vector2(rot.x, rot.y);
			}
		}

		public int Health
		{
			get { return _player.Health; }
			set { _player.Health = value; }
		}

		public long Id
		{
			get { return _player.Id; }
		}

		public IPlayerInventoryController InventoryController
		{
			get
			{
				// Logs an error and still returns null until CreateInventory has run.
				if (_inventoryController == null)
					Logger.LogError("PlayerController.InventoryController is initialized in GameProcessController.ProcessEventServiceOnJoinMapSucceeded");
				return _inventoryController;
			}
			private set { _inventoryController = value; }
		}

		public bool IsAlive
		{
			get { return _player.Health > 0; }
		}

		public bool IsInWater
		{
			get { return _player.IsInWater; }
		}

		/// <summary>
		/// The model's yaw is in radians here, and this converts it to degrees, while
		/// PlayerDirectionYaw returns the raw value.
		/// </summary>
		public float GetCurrentRotationY()
		{
			return _player.GetCurrentRotationY() * UnityEngine.Mathf.Rad2Deg;
		}

		public float PlayerDirectionYaw
		{
			get { return _player.GetCurrentRotationY(); }
		}

		public UnityEngine.Vector3 Position
		{
			get { return _player.Position; }
		}

		public Vector3i Position3I
		{
			get { return _player.Position3I; }
		}

		public void AttackAnimation()
		{
			_playerView.BuildAnimation(true);
		}

		public bool BoundingBoxIntersectWith(AABB aabb)
		{
			return _player.BoundingBox.IntersectWith(aabb);
		}

		public void BuildAnimation(bool once)
		{
			_playerView.BuildAnimation(once);
		}

		/// <summary>
		/// The level is the brighter of the head block's level and the held item's luminosity.
		/// Example: a head level of 4 and an item with luminosity 14 send the intensity for 14 and
		/// store 14. A later call with the same inputs sends nothing unless itemChanged is true.
		/// </summary>
		public void CheckCurrentItemLightLevelChanged(bool itemChanged = false)
		{
			var level = _environmentController.GetBlockLightLevel(Vector3i.Unity2MapPosition(Head.Position));
			if (CurrentItem != null && BlockSet.Luminous.ContainsKey(CurrentItem.Item.Id))
				level = (byte)UnityEngine.MathU.Max(level, BlockSet.Luminous[CurrentItem.Item.Id]);
			if (level == UnlitLightLevel)
				return;
			if (level != _prevLightLevel || itemChanged)
			{
				_playerView.SetLight(_environmentController.GetLightIntensityByLightLevel(level));
				_prevLightLevel = level;
			}
		}

		public void CreateInventory(string name)
		{
			InventoryController = _inventoryControllerFactory.Create(name);
			InventoryController.HotbarChanged += InventoryControllerOnHotbarChanged;
		}

		public void CrouchReleased()
		{
			_player.IsSneaking = false;
			_player.IsMoveDown = false;
		}

		/// <summary>
		/// Pain sound, model damage, then a camera twitch; health notifications come from the
		/// model's HealthsChanged handler, not from here.
		/// </summary>
		public void Damage(int damage)
		{
			_audioController.PlayPain();
			_player.DamageEntity(damage);
			_playerView.TwitchCamera();
		}

		public void Die()
		{
			// Snaps the position to the bottom center of the bounding box before disabling input
			// and stopping motion.
			SetPosition(new UnityEngine.Vector3(BoundingBox.Center.x, BoundingBox.MinY, BoundingBox.Center.z));
			Enabled = false;
			Stop();
			_playerView.StartDieAnimation();
		}

		public void DigFinished()
		{
			_audioController.PlayRemoveBlock();
		}

		public void DigStart(bool once)
		{
			_player.IsDigging = true;
			_playerView.DigAnimation(once);
		}

		public void DigStop()
		{
			_player.IsDigging = false;
			_playerView.StopDigAnimation();
			// Walking resumes only if the view is still walking and the player is on the ground.
			if (_playerView.IsWalk && _player.IsGrounded)
				_playerView.WalkAnimation(true);
		}

		public void FlyDown(bool state)
		{
			_player.IsMoveDown = state;
		}

		/// <summary>
		/// Flying turns gravity off, and with an animated camera that also stops the walk
		/// animation. With gravity on, a purely sideways move (strafing nonzero, forward zero)
		/// restarts the walk animation.
		/// </summary>
		public void FlyModeSet(bool isFlyMode)
		{
			_player.IsGravity = !isFlyMode;
			if (_playerView.IsCameraAnimated && !_player.IsGravity)
				_playerView.WalkAnimation(false);
			else if (!UnityEngine.MathU.Approximately(_player.MoveStrafing, 0.0f, 0.001f) && UnityEngine.MathU.Approximately(_player.MoveForward, 0.0f, 0.001f) && _player.IsGravity)
				_playerView.WalkAnimation(true);
		}

		public void FlyUp(bool state)
		{
			_player.IsJumping = state;
		}

		public float GetCurrentToolDigTime(Block block)
		{
			return InventoryController.GetCurrentToolDigTime(block);
		}

		public CardinalDirections GetPlayerDirection()
		{
			return _player.GetPlayerDirection();
		}

		public void Initialize()
		{
			InitializeCurrentItem(CurrentItemSlot);
			_player.FallDistance = 0.0f;
			_player.SpeedMultiplier = 1.0f;
			_player.HorizontalMovementMode = _options.HorizontalMovementMode;
			_playerView.Initialize();
		}

		public void SetHorizontalMovementMode()
		{
			_player.HorizontalMovementMode = _options.HorizontalMovementMode;
		}

		/// <summary>
		/// Forces the light check because the new item may be luminous even when the block level is
		/// unchanged.
		/// </summary>
		public void InitializeCurrentItem(int slot)
		{
			InventoryController.CurrentInventorySlot = slot;
			_playerView.SetCurrentItem(InventoryController.Inventory.MainInventory[slot]);
			CheckCurrentItemLightLevelChanged(true);
		}

		public void Look(Quaternion rotation)
		{
			_playerView.Look(rotation);
		}

		public void Move(UnityEngine.Vector2 position)
		{
			// Input y drives strafing, and the negated input x drives forward.
			SetStrafingAndForward(position.y, -position.x);
		}

		public void PlayItemPickedUpSound()
		{
			_audioController.PlayPickup();
		}

		public void ResetAttackTicks()
		{
			_player.CurrentAttackTicks = MaxAttackTimeout;
		}

		public void Respawn()
		{
			_playerView.RestoreCameraPosition(_eyeOffset);
		}

		public UnityEngine.Ray ScreenPointToRay(UnityEngine.Vector2 fingerPosition)
		{
			return _playerView.ScreenPointToRay(fingerPosition);
		}

		public void SetInventorySize(int hotbarSize)
		{
			InventoryController.Inventory.SetHotBarSize(hotbarSize);
		}

		public void SetMinTimeBetweenMoveActionInMilliseconds(int minTimeBetweenMoveActionInMilliseconds)
		{
			_player.MinTimeBetweenMoveActionMilliseconds = minTimeBetweenMoveActionInMilliseconds;
		}

		public void SetPosition(UnityEngine.Vector3 position)
		{
			// Model position and bounds are set together, then the view follows.
			_player.SetPositionAndBounds(position);
			_playerView.Position = position;
		}

		public void SetRotation(int pitch, int yaw)
		{
			// Pitch and yaw arrive as integers and are scaled by a fixed factor into Euler
			// degrees; the model copies the head rotation so both agree.
			Head.Rotation = Quaternion.Euler(pitch * 1.4055399f, yaw * 1.4055399f, 0);
			_player.Rotation = Head.Rotation;
		}

		public void SneakModeSet(bool isSneakMode)
		{
			_player.IsSneaking = isSneakMode;
		}

		public void Stop()
		{
			// Keeps vertical motion so gravity still applies; only horizontal motion and the move
			// and fly inputs are cleared.
			_player.Motion = new UnityEngine.Vector3(0, _player.Motion.y, 0);
			SetStrafingAndForward(0, 0);
			FlyUp(false);
			FlyDown(false);
		}

		public void UpdateFarClipDistance()
		{
			_playerView.SetFarClip(_options.FogDistance);
		}

		public void UpdateSkin()
		{
			_playerView.UpdateSkin();
		}

		public void UpdatePlayerInfo(pPlayerInfo playerInfo)
		{
			// Converts the protocol chunk position to world space before position and rotation are
			// applied.
			SetPosition(Chunk.ToWorldPosition(playerInfo.position));
			SetRotation(playerInfo.position.pitch, playerInfo.position.yaw);
		}

		protected virtual void OnHealthChanged(int health)
		{
			var handler = HealthChanged;
			if (handler != null) handler(health);
		}

		private void InventoryControllerOnHotbarChanged(int[] hotBar)
		{
			if (HotbarChanged != null)
				HotbarChanged(hotBar);
		}

		private void PlayGurgleWaterSound()
		{
			_isInWater = true;
			_audioController.PlayGurgleWater();
		}

		private void PlayLavaFlowSound(bool isInLava)
		{
			_isInLava = isInLava;
			if (isInLava)
				_audioController.PlayLavaFlow();
			else
				_audioController.StopLavaFlow();
		}

		private void PlayStepSound(BlockData blockData)
		{
			_audioController.PlayStep(blockData.Id);
		}

		private void PlayWaterFlowSound(bool isInWater)
		{
			_isInWaterFlow = isInWater;
			if (isInWater)
				_audioController.PlayWaterFlow();
			else
				_audioController.StopWaterFlow();
		}

		private void PlayerOnEntityFalling(int fallDistance)
		{
			if (EntityFalling != null)
				EntityFalling(fallDistance);
		}

		private void PlayerOnHealthsChanged(int health)
		{
			OnHealthChanged(health);
		}

		private void PlayerViewOnAnimationBlockHit()
		{
			if (HitTargetBlock != null)
				HitTargetBlock();
		}

		private void PlayerViewOnAnimationEat()
		{
			if (Eat != null)
				Eat();
		}

		private void PlayerViewOnGrounded()
		{
			_audioController.PlayGrounded();
		}

		private void PlayerViewOnJumped()
		{
			_audioController.PlayJump();
		}

		private void PlayerViewOnTransformChanged(UnityEngine.Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
		{
			// Sound checks run only when the player has entered another block. Water flow starts
			// if the water block there has nonzero metadata; otherwise lava flow may start.
			// Leaving water stops its flow before lava is considered. Gurgle plays once on
			// entering water and is rearmed after leaving it.
			if (changedBlock)
			{
				CheckCurrentItemLightLevelChanged();
				if (_player.IsInWater && _player.Map.GetBlockData((Vector3i)at).Metadata != 0 && !_isInWaterFlow)
					PlayWaterFlowSound(true);
				else if (_player.IsInLava && !_isInLava)
					PlayLavaFlowSound(true);
				if (!_player.IsInWater && _isInWaterFlow)
					PlayWaterFlowSound(false);
				else if (!_player.IsInLava && _isInLava)
					PlayLavaFlowSound(false);
				if (_player.IsInWater && !_isInWater)
					PlayGurgleWaterSound();
				if (!_player.IsInWater)
					_isInWater = false;
			}

			// The event is forwarded on every transform change, whether or not the block changed.
			OnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
		}

		private void SetStrafingAndForward(float strafing, float forward)
		{
			// Values below 0.001 on both axes count as standing still. Walking starts only when
			// not already walking, grounded and under gravity.
			if (UnityEngine.MathU.Abs(strafing) < 0.001f && UnityEngine.MathU.Abs(forward) < 0.001f)
				_playerView.WalkAnimation(false);
			else if (!_playerView.IsWalk && _player.IsGrounded && _player.IsGravity)
				_playerView.WalkAnimation(true);
			_player.MoveStrafing = strafing;
			_player.MoveForward = forward;
		}

		protected virtual void OnTransformChanged(UnityEngine.Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
		{
			var handler = TransformChanged;
			if (handler != null) handler(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
		}
	}
}
