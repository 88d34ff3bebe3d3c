/*
 * Contract for the local player. It exposes position as a float vector, an integer block position
 * and a chunk position, along with the head, audio listener, inventory and current item. It takes
 * commands for moving, looking, flying, sneaking, digging, building, combat, death and respawn.
 * Events report transform, health, hotbar, falling and eating changes.
 */
using System;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Entity;
using protocol;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Entity;
using Uniject;
using UnityEngine;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;

namespace Planet.Controller.Entity
{
	public interface IPlayerController
	{
		/// <summary>
		/// This Action is the delegate declared in Planet.View.Entity, not the System.Action used
		/// by the other events.
		/// </summary>
		event Planet.View.Entity.Action<Vector3, float, float, long, bool, bool> TransformChanged;
		event Action HitTargetBlock;
		event Action Eat;
		event Action<int> EntityFalling;
		event Action<int> HealthChanged;
		event Action<int[]> HotbarChanged;

		long Id { get; }

		Vector3 EyePosition { get; }

		Vector3 Position { get; }

		Vector3i Position3I { get; }

		Vector2i ChunkPosition {get; }
		
		bool Enabled { get; set; }

		int CurrentItemSlot { get; set; }

		/// <summary>
		/// Takes a slot index, the same kind of value that CurrentItemSlot gets and sets.
		/// </summary>
		void InitializeCurrentItem(int slot);

		AABB BoundingBox { get; }

		IPlayerInventoryController InventoryController { get; }

		ITransform Head { get; }
		
		AudioListener AudioListener { get; }

		void SetPosition(Vector3 position);
		void FlyDown(bool state);
		void FlyUp(bool state);
		void FlyModeSet(bool isFlyMode);
		void SneakModeSet(bool isSneakMode);
		void Move(Vector2 position);
		void Look(Quaternion rotation);
		void SetMinTimeBetweenMoveActionInMilliseconds(int minTimeBetweenMoveActionInMilliseconds);
		/// <summary>
		/// Turns a screen position, such as a finger position, into a world ray.
		/// </summary>
		Ray ScreenPointToRay(Vector2 fingerPosition);
		bool BoundingBoxIntersectWith(AABB aabb);
		float GetCurrentToolDigTime(Block block);
		CardinalDirections GetPlayerDirection();
		float GetCurrentRotationY();
		float PlayerDirectionYaw { get; }
		
		void CreateInventory(string name);
		void SetInventorySize(int hotbarSize);
		void Stop();
		/// <summary>
		/// DigStart and BuildAnimation both take a once flag; DigStop and DigFinished take no
		/// argument.
		/// </summary>
		void DigStart(bool once);
		void DigStop();
		void BuildAnimation(bool once);
		void DigFinished();
		void CheckCurrentItemLightLevelChanged(bool itemChanged = false);
		/// <summary>
		/// Pitch and yaw go in as ints, while HeadRotation reads back a Vector2.
		/// </summary>
		void SetRotation(int pitch, int yaw);
		Vector2 HeadRotation { get; }
		bool IsInWater { get; }
		/// <summary>
		/// Health has a setter, so callers can assign it directly as well as passing an amount to
		/// Damage.
		/// </summary>
		int Health { get; set; }
		ItemStack CurrentItem { get; }
		int CurrentAttackTicks { get; }
		bool IsAlive { get; }
		bool InBattle { get; set; }

		void Damage(int damage);
		void PlayItemPickedUpSound();
		void ResetAttackTicks();

		void Initialize();

		void UpdateFarClipDistance();
	
		void AttackAnimation();
		void Die();

		void Respawn();
	
		void UpdateSkin();
		void UpdatePlayerInfo(pPlayerInfo playerInfo);

		void SetHorizontalMovementMode();
	}
}
