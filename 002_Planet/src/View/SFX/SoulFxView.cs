/*
 * Pooled death effect for an enemy. It copies the enemy mesh into a rays emitter and into a new
 * soul child that has its own soul material, sizes the soul particles to the enemy's model bounds,
 * and swaps the enemy's shader for the corpse shader. Timed actions follow. At 1000 ms the soul
 * rises 2 units over 6 s and fades over 4 s while its particles play. At 2000 ms the rays stop. At
 * 3000 ms the soul particles stop and the enemy fades over 2 s. At 5000 ms SoulDestroy reports the
 * enemy id and this instance. Pool hooks show the effect on get and reset it on put.
 */
using System;
using Holoville;
using Holoville.HOTween;
using Planet.Controller;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
	public class SoulFxView : TestableComponent, IPoolable, ISoulFxView
	{
		[Specify("Soul/Particles")]
		private readonly ParticleSystem _soulParticles;

		[Specify("Soul")]
		private readonly Transform _soulTransform;

		[Specify("Rays")]
		private readonly ParticleEmitter _particleEmitter;

		[Specify("Rays")]
		private readonly MeshFilter _meshFilter;

		private readonly IDelayedStartLauncher _delayedStartLauncher;
		private readonly IDelayedStartLauncher _particlesLauncher;
		private readonly Material _corpseMaterial;
		private readonly Material _soulMaterial;
		private Tweener _tween;

		public SoulFxView([Resource("Prefabs/Entity/Soul", ScenePath = "Entities/Souls")]TestableGameObject obj,
			[Resource("Materials/Entity/Corpse")]Material corpseMaterial,
			[Resource("Materials/Entity/Soul")]Material soulMaterial,
			IDelayedStartLauncher delayedStartLauncher,
			IDelayedStartLauncher particlesLauncher)
			: base(obj)
		{
			_corpseMaterial = corpseMaterial;
			_soulMaterial = soulMaterial;
			_delayedStartLauncher = delayedStartLauncher;
			_particlesLauncher = particlesLauncher;
			// Starts hidden; OnGetFromPool makes it visible.
			Obj.SetActive(false);
		}

		public event Action<long, SoulFxView> SoulDestroy;

		public void ShowEnemySoul(IEnemyView enemyView)
		{
			Obj.Transform.Position = enemyView.Enemy.Position;
			Obj.Transform.Rotation = Quaternion.Euler(enemyView.Enemy.Rotation);
			var mesh = enemyView.Mesh;
			_meshFilter.sharedMesh = mesh;

			_particleEmitter.transform.rotation = enemyView.ModelRenderer.transform.rotation;
			_particleEmitter.transform.position = enemyView.ModelRenderer.transform.position;
			_particleEmitter.emit = true;

			// A per-show copy, so fading its alpha leaves the shared soul material untouched.
			var soulMaterial = new Material(_soulMaterial);

			var go = new GameObject();
			var mesh2 = mesh;
			go.transform.parent = _soulTransform;
			go.AddComponent<MeshFilter>().sharedMesh = mesh2;
			go.AddComponent<MeshRenderer>().sharedMaterial = soulMaterial;
			go.transform.position = enemyView.Transform.LocalPosition;
			go.transform.rotation = enemyView.Transform.Rotation;
			go.transform.localScale = enemyView.Transform.LocalScale;

			_soulParticles.transform.localScale = enemyView.ModelRenderer.bounds.size;
			_soulParticles.transform.rotation = Quaternion.Euler(enemyView.Enemy.Rotation);
			_soulParticles.transform.position = enemyView.ModelRenderer.bounds.center;

			// Accessing material gives this renderer its own instance, so only this enemy gets the
			// corpse shader.
			enemyView.ModelRenderer.material.shader = _corpseMaterial.shader;

			_particlesLauncher.PerformAction(() =>
			{
				_particleEmitter.emit = false;
			},
				2000);

			_particlesLauncher.PerformAction(() =>
			{
				// The true flag makes the move relative: the soul rises 2 units from where it is.
				HOTween.To(_soulTransform, 6, new TweenParms().Prop("position", new Vector3(0, 2, 0), true).Ease(EaseType.Linear));
				HOTween.To(soulMaterial, 4, new TweenParms().Prop("color", new Color(soulMaterial.color.r,
					soulMaterial.color.g,
					soulMaterial.color.b, 0)).Ease(EaseType.EaseInQuad));

				_soulParticles.Play();
			},
				1000);

			_delayedStartLauncher.PerformAction(() =>
			{
				_soulParticles.Stop();
				// Only this corpse fade is stored in _tween, so KillTween and OnPutToPool stop
				// this fade and not the soul tweens.
				_tween = HOTween.To(enemyView, 2, "Color", new Color(enemyView.Color.r, enemyView.Color.g, enemyView.Color.b, 0));
			},
				3000);

			_particlesLauncher.PerformAction(() => { OnSoulDestroy(enemyView); },
				5000);
		}

		public void KillTween()
		{
			if (_tween != null)
				_tween.Kill();

			// Only the 3000 ms action uses this launcher; the 1000, 2000 and 5000 ms actions are
			// on _particlesLauncher and are not stopped here.
			_delayedStartLauncher.StopAll();
		}

		private void OnSoulDestroy(IEnemyView enemyView)
		{
			if (SoulDestroy != null)
			{
				SoulDestroy(enemyView.Enemy.Id, this);
			}
		}

		#region IPoolable implementation

		public void OnGetFromPool()
		{
			Obj.SetActive(true);
		}

		public void OnPutToPool()
		{
			// Removes the mesh objects added by ShowEnemySoul so a reused instance does not show
			// old souls.
			MeshRenderer[] meshRenderers = _soulTransform.GetComponentsInChildren<MeshRenderer>();

			for (int i = 0; i < meshRenderers.Length; i++)
				UnityEngine.Object.Destroy(meshRenderers[i].gameObject);

			Obj.name = "Cached soul";
			Obj.SetActive(false);

			if (_tween != null)
				_tween.Kill();

			_tween = null;
		}

		#endregion
	}
}
