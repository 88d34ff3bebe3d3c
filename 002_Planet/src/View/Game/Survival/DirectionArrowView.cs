/*
 * Shows a 3D arrow that keeps its world direction by counter-rotating against the player's head
 * yaw each frame. SetPlayerTransform must come before SetRotation, which sets the start direction
 * and begins tracking. Show only makes the arrow visible, while Close hides it and stops tracking.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Survival
{
	public class DirectionArrowView : TestableComponent, IDirectionArrowView
	{
		private ITransform _head;

		private bool _active;
		private Quaternion _lastPlayerRotation;

		public DirectionArrowView([Resource("Prefabs/View/Game/HUD/DirectionArrow", ScenePath = "UI Root/Game")]TestableGameObject obj):
			base(obj)
		{
			Obj.Transform.LocalScale = Vector3.one;
			Obj.Transform.LocalPosition = new Vector3(0, 80, 280);
			Obj.SetActive(false);
		}

		public void Show()
		{
			Obj.SetActive(true);
		}

		public void Close()
		{
			Obj.SetActive(false);
			_active = false;
		}

		public void SetRotation(Vector3 initialRotate)
		{
			Obj.Transform.Rotation = Quaternion.Euler(initialRotate);
			// Baseline for the yaw difference in Update; it reads _head, so the head must already
			// be set.
			_lastPlayerRotation = _head.Rotation;

			_active = true;
		}

		public bool IsShown
		{
			get { return Obj.activeSelf; }
		}
		
		public void SetPlayerTransform(ITransform head)
		{
			_head = head;
		}

		public override void Update()
		{
			if (!_active)
			{
				return;
			}

			// Yaw change of the head since the last frame. A wrap such as 350 to 10 gives -340,
			// and once Euler reduces the angle this acts the same as a +20 turn.
			var difference = (_head.Rotation.eulerAngles - _lastPlayerRotation.eulerAngles).y;

			var rot = (Obj.Transform.Rotation.eulerAngles.y - difference);
			// Pitch stays fixed at 90 degrees; for example, yaw 100 becomes 70 when the head turns
			// by 30.
			Obj.Transform.Rotation = Quaternion.Euler(new Vector3(90.0f, rot, 0.0f));

			_lastPlayerRotation = _head.Rotation;
		}
	}
}
