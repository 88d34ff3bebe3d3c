/*
 * Links a model entity to its scene object. Enable and Disable set the model's Enabled flag and
 * the object's active state together. MoveEntity clips a requested motion against the map's
 * bounding boxes, moves the model's box, records the bottom center as NextPosition and updates the
 * collision and ground flags. Update then eases the model and transform toward NextPosition, and
 * Grounded fires when a gravity-affected entity lands.
 */
using System;
using Planet.Controller;
using Planet.Model.Entity;
using Uniject;
using UnityEngine;

namespace Planet.View.Entity
{
	public abstract class EntityView : TestableComponent, IEntityView
	{
		private readonly IEntity _modelEntity;
		private readonly ITimeController _timeController;
		public event Action Grounded;

		protected EntityView(TestableGameObject obj, IEntity modelEntity, ITimeController timeController)
			: base(obj)
		{
			// A null model is rejected up front, since every member dereferences it.
			if (modelEntity == null)
			{
				throw new NullReferenceException("Model cannot be null");
			}
			_modelEntity = modelEntity;
			_timeController = timeController;
		}

		public bool Enabled
		{
			get { return _modelEntity.Enabled; }
		}

		public Vector3 NextPosition { get; set; }

		public virtual void Disable()
		{
			_modelEntity.Enabled = false;
			if (Obj != null)
				Obj.SetActive(false);
		}

		public virtual void Enable()
		{
			_modelEntity.Enabled = true;
			if (Obj != null)
				Obj.SetActive(true);
		}

		/// <summary>
		/// Shrinks the magnitude by offset and snaps to zero inside [-offset, offset). With offset
		/// 0.05: 0.12 gives 0.07, -0.12 gives -0.07, and -0.03 gives 0.
		/// </summary>
		private static float AdjustCoordinate(float coord, float offset)
		{
			if ((coord < offset) && (coord >= -offset))
				coord = 0;
			else if (coord > 0)
				coord -= offset;
			else
				coord += offset;
			return coord;
		}

		public virtual void MoveEntity(float motionX, float motionY, float motionZ)
		{
			var origMotioinX = motionX;
			var origMotionY = motionY;
			var origMotionZ = motionZ;
			var oldBoundingBox = _modelEntity.BoundingBox.Copy();
			// Edge guarding applies only to a PlayerView that is grounded and sneaking. Each loop
			// trims horizontal motion by 0.05 while the box moved down one unit hits nothing,
			// meaning the step would leave the edge. The orig values follow the trim so it does
			// not count as a collision.
			var sneaking = (_modelEntity.IsGrounded && _modelEntity.IsSneaking) &&
				(this is PlayerView);
			const float epsilon = 0.000001f;
			if (sneaking)
			{
				while (!MathU.Approximately(motionX, 0, epsilon) && _modelEntity.Map.GetCollidingBoundingBoxes(_modelEntity.BoundingBox.GetOffsetBoundingBox(motionX, -1f, 0)).Count == 0)
				{
					motionX = AdjustCoordinate(motionX, 0.05f);
					origMotioinX = motionX;
				}
				while (!MathU.Approximately(motionZ, 0, epsilon) && _modelEntity.Map.GetCollidingBoundingBoxes(_modelEntity.BoundingBox.GetOffsetBoundingBox(0, -1f, motionZ)).Count == 0)
				{
					motionZ = AdjustCoordinate(motionZ, 0.05f);
					origMotionZ = motionZ;
				}
				while (!MathU.Approximately(motionX, 0, epsilon) && !MathU.Approximately(motionZ, 0, epsilon) &&
				       _modelEntity.Map.GetCollidingBoundingBoxes(
				       _modelEntity.BoundingBox.GetOffsetBoundingBox(motionX, -1f, motionZ)).Count == 0)
				{
					motionX = AdjustCoordinate(motionX, 0.05f);
					motionZ = AdjustCoordinate(motionZ, 0.05f);
					origMotioinX = motionX;
					origMotionZ = motionZ;
				}
			}

			// Boxes are gathered once over the whole swept area, then motion is clipped in Y, X, Z
			// order, and the box is moved after each axis so later axes test from the new spot.
			var boxes = _modelEntity.Map.GetCollidingBoundingBoxes(_modelEntity.BoundingBox.AddCoord(motionX, motionY, motionZ));
			for (int i = 0; i < boxes.Count; i++)
				motionY = boxes[i].CalculateYOffset(_modelEntity.BoundingBox, motionY);
			_modelEntity.BoundingBox.Offset(0, motionY, 0);
			for (int i = 0; i < boxes.Count; i++)
				motionX = boxes[i].CalculateXOffset(_modelEntity.BoundingBox, motionX);
			_modelEntity.BoundingBox.Offset(motionX, 0, 0);
			for (int i = 0; i < boxes.Count; i++)
				motionZ = boxes[i].CalculateZOffset(_modelEntity.BoundingBox, motionZ);
			_modelEntity.BoundingBox.Offset(0, 0, motionZ);
			// Counts as on ground if already grounded or if downward motion was cut short this
			// call.
			var onGround = _modelEntity.IsGrounded || (!MathU.Approximately(motionY, origMotionY, epsilon) && origMotionY < 0);
			if (_modelEntity.StepHeight > 0 && onGround)
			{
				// Step-up retry: when horizontal motion was clipped, it moves again from the old
				// box with upward motion equal to StepHeight.
				if (!MathU.Approximately(motionX, origMotioinX, epsilon) || !MathU.Approximately(motionZ, origMotionZ, epsilon))
				{
					float backupX = motionX;
					float backupY = motionY;
					float backupZ = motionZ;
					motionX = origMotioinX;
					motionY = _modelEntity.StepHeight;
					motionZ = origMotionZ;
					var bb = _modelEntity.BoundingBox.Copy();
					_modelEntity.BoundingBox.SetBounds(oldBoundingBox);
					boxes = _modelEntity.Map.GetCollidingBoundingBoxes(_modelEntity.BoundingBox.AddCoord(origMotioinX, motionY, origMotionZ));
					int idx = 0;
					for (int i = 1; i < boxes.Count; ++i)
					{
						// Picks the highest box whose top is still below the entity's top to
						// decide how far up it may step.
						if (boxes[i].MaxY > boxes[idx].MaxY && (boxes[i].MaxY < _modelEntity.BoundingBox.MaxY))
							idx = i;
					}
					if (boxes.Count > 0)
						motionY = boxes[idx].CalculateYOffset(_modelEntity.BoundingBox, motionY);
					_modelEntity.BoundingBox.Offset(0, motionY, 0);
					for (int i = 0; i < boxes.Count; i++)
						motionX = boxes[i].CalculateXOffset(_modelEntity.BoundingBox, motionX);
					_modelEntity.BoundingBox.Offset(motionX, 0, 0);
					for (int i = 0; i < boxes.Count; i++)
						motionZ = boxes[i].CalculateZOffset(_modelEntity.BoundingBox, motionZ);
					_modelEntity.BoundingBox.Offset(0, 0, motionZ);
					// Keeps the step only if it travels farther horizontally; otherwise the first
					// result and its box are restored.
					if (backupX * backupX + backupZ * backupZ >= motionX * motionX + motionZ * motionZ)
					{
						motionX = backupX;
						motionY = backupY;
						motionZ = backupZ;
						_modelEntity.BoundingBox.SetBounds(bb);
					}
				}
			}
			// The position is the bottom center of the box, matching where the feet stand.
			NextPosition = new Vector3((_modelEntity.BoundingBox.MinX + _modelEntity.BoundingBox.MaxX) * 0.5f, _modelEntity.BoundingBox.MinY, (_modelEntity.BoundingBox.MinZ + _modelEntity.BoundingBox.MaxZ) * 0.5f);
			_modelEntity.IsCollidedHorizontally = !MathU.Approximately(origMotioinX, motionX, epsilon) || !MathU.Approximately(origMotionZ, motionZ, epsilon);
			_modelEntity.IsCollidedVertically = !MathU.Approximately(origMotionY, motionY, epsilon);
			// Grounded only when falling motion was blocked, and the event fires only on the
			// transition from airborne while gravity applies.
			var newOnGround = (!MathU.Approximately(origMotionY, motionY, epsilon) && origMotionY < 0);
			if (!_modelEntity.IsGrounded && newOnGround && _modelEntity.IsGravity)
				OnGrounded();
			_modelEntity.IsGrounded = newOnGround;
			_modelEntity.CalculateFallDistance(motionY);
			// Zeroes each velocity component that was clipped, so it does not keep pushing into
			// the obstacle.
			if (!MathU.Approximately(motionX, origMotioinX, epsilon))
				_modelEntity.Motion = new Vector3(0, _modelEntity.Motion.y, _modelEntity.Motion.z); 
			if (!MathU.Approximately(motionY, origMotionY, epsilon))
				_modelEntity.Motion = new Vector3(_modelEntity.Motion.x, 0, _modelEntity.Motion.z);
			if (!MathU.Approximately(motionZ, origMotionZ, epsilon))
				_modelEntity.Motion = new Vector3(_modelEntity.Motion.x, _modelEntity.Motion.y, 0); 
		}

		public override void Update()
		{
			// Linear step toward NextPosition by the fraction of the tick elapsed; for example, a
			// position of 0, a target of 2 and partial ticks of 0.25 give 0.5.
			_modelEntity.Position = _modelEntity.Position + (NextPosition - _modelEntity.Position) * _timeController.ElapsedPartialTicks;
			Obj.Transform.Position = _modelEntity.Position;
			base.Update();
		}

		public virtual void Destroy()
		{
			Obj.Destroy();
		}

		private void OnGrounded()
		{
			// Copied to a local so a handler removed concurrently cannot leave a null delegate
			// between the check and the call.
			var handler = Grounded;
			if (handler != null) handler();
		}
	}
}
