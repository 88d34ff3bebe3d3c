/*
 * Flashes a red damage indicator at the edge of the HUD that faces the attacker. The constructor
 * builds the indicator mesh once and hides it. Show computes the enemy's bearing against the
 * player's heading, snaps it to one of eight 45° sectors, anchors the widget to that edge or
 * corner, and fades it in; when the tween finishes the indicator is hidden again. A zero enemy
 * position means no direction and gives a large centred flash instead.
 */
using Planet.Model.Atlas;
using Planet.Model.Environment;
using Planet.View.UIRootInheritor;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Survival
{
	public class DamageSpriteView : TestableComponent, IDamageSpriteView
	{
		private static readonly Color FadeFromColor = new Color(1f, 0f, 0f, 0f);
		private static readonly Color FadeToColor = new Color(1f, 0f, 0f, 1f);

		private readonly ITextureGenerator _textureGenerator;
		private readonly IAtlasResources _atlasResources;

		[Specify("DamageTexture")]
		private MeshFilter _meshFilter;

		[Specify("DamageTexture")]
		private MeshRenderer _renderer;

		[Specify("DamageTexture")]
		private TweenColor _damageTween;

		[Specify("")]
		private UIWidget _widget;

		/// <summary>
		/// Set while a flash is running; Show ignores calls until the tween finishes.
		/// </summary>
		private bool _isDamageSpriteShowing;
		
		public DamageSpriteView([Resource("Prefabs/View/Game/HUD/DamageSprite", ScenePath = "UI Root/Game/Survival")]TestableGameObject obj, 
								IUIRootInheritor uiRoot, 
								ITextureGenerator textureGenerator, 
								IAtlasResources atlasResources) : base(obj)
		{
			_textureGenerator = textureGenerator;
			_atlasResources = atlasResources;

			obj.SetActive(false);
			var mesh = _textureGenerator.RenderTexture(_textureGenerator.GenerateTexture(20, 0.5f), _atlasResources.DamageAtlas);
			mesh.ToMesh(_meshFilter.mesh, _renderer);

			_widget.SetUnifiedAnchor(uiRoot.Transform, 0);
		}

		/// <summary>
		/// Returns the enemy's bearing in degrees from 0 to 360 relative to the player's facing.
		/// Acos gives the unsigned angle between the XZ offset and +X; it becomes 360 minus that
		/// when z is 0 or more, then is shifted by the heading less 90. Example with heading 0: an
		/// enemy along +X gives 0, then 360, then (360 + 90) % 360 = 90, the right edge. An enemy
		/// along +Z gives 90, then 270, then 0, the top.
		/// </summary>
		private float GetAngleToEnemy(Vector3 myPos, float myAngle, Vector3 enemyPos)
		{
			myAngle *= Mathf.Rad2Deg;
			Vector3 deltaPos = new Vector3(enemyPos.x - myPos.x, 0, enemyPos.z - myPos.z);
			Vector3 northDir = new Vector3(1, 0, 0);
			float angle = Mathf.Rad2Deg*MathU.Acos(Vector3.Dot(deltaPos, northDir)/(Vector3.Magnitude(deltaPos)*Vector3.Magnitude(northDir)));

			if (myAngle < 0)
			{
				myAngle += 360;
			}

			if (deltaPos.z >= 0)
			{
				angle = 360 - angle;
			}

			// Float % keeps the sign of the dividend, so a negative result is wrapped below.
			angle = (angle - (myAngle - 90))%360;
			if (angle < 0)
			{
				angle += 360;
			}
			return angle;
		}

		public void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos)
		{
			if (_isDamageSpriteShowing)
			{
				return;
			}

			_isDamageSpriteShowing = true;
			TweenColorExt.FadeTo(_damageTween, FadeFromColor, FadeToColor);
			Obj.SetActive(true);

			// A zero enemy position skips the bearing and uses an angle of 0.
			var angle = enemyPos != Vector3.zero ? GetAngleToEnemy(playerPos, playerDir, enemyPos) : 0;
			Obj.Transform.LocalScale = Vector3.one;
			Obj.Transform.LocalPosition = Vector3.zero;
			Obj.Transform.Rotation = Quaternion.Euler(0, 0, 0);
			// The top sector and its two diagonal neighbours keep the sprite unrotated; every
			// other bearing turns it half a turn.
			if (angle >= 67.5f && angle < 292.5f)
			{
				Obj.Transform.Rotation = Quaternion.Euler(0, 0, 180f);
			}

			// Each branch sets the horizontal and vertical relative anchors to 0, 0.5 or 1 (left,
			// centre, right and bottom, middle, top). Sectors are 45° wide and centred on
			// multiples of 45, so 30° lands on the top-right corner.
			if (enemyPos == Vector3.zero)
			{
				// With no direction, the sprite is scaled up 50 times from one and centred on the
				// screen.
				Obj.Transform.LocalScale *= 50f;
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0.5f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0.5f;
			}
			else if (angle >= 337.5f || angle < 22.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0.5f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
			}
			else if (angle >= 22.5f && angle < 67.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
			}
			else if (angle >= 67.5f && angle < 112.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0.5f;
			}
			else if (angle >= 112.5f && angle < 157.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
			}
			else if (angle >= 157.5f && angle < 202.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0.5f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
			}
			else if (angle >= 202.5f && angle < 247.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
			}
			else if (angle >= 247.5f && angle < 292.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 0.5f;
			}
			else if (angle >= 292.5f && angle < 337.5f)
			{
				_widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
				_widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
			}

			// Added on each flash and removed in OnDamageSpriteFinished, so one handler is
			// attached per flash.
			EventDelegate.Add(_damageTween.onFinished, OnDamageSpriteFinished);
		}

		private void OnDamageSpriteFinished()
		{
			_isDamageSpriteShowing = false;
			Obj.SetActive(false);
			EventDelegate.Remove(_damageTween.onFinished, OnDamageSpriteFinished);
		}
	}
}
