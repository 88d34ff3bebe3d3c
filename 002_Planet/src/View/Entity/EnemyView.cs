/*
 * Renders one remote player in the world. It places and rotates the model, plays animator states,
 * shows the held weapon and worn armor meshes, and tints all of them for light or damage. Init
 * copies an EnemyInfo into the transform, the model, the stored armor set and the weapon id, then
 * disables the view. Later, Enable or the visibility checker's Visible event calls WearArmor and
 * ShowWeapon to put the equipment back on. Die lays the model down with a tween and then runs a
 * callback, and Resurrect kills that tween and restores the rotation captured at construction.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Controller;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Network.Multiplayer;
using Planet.Model.Options;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
	public class EnemyView : MapEntityView, IEnemyView
	{
		#region Constants

		/// <summary>
		/// Length in seconds of the damage flash tween started by VisualizeDamage.
		/// </summary>
		private const float MaxBloodTime = 1f;

		#endregion

		#region Uniject

		[Specify("Model/player")]
		private readonly Animator _animator;

		[Specify("Model/player/player")]
		private readonly SkinnedMeshRenderer _modelRenderer;

		[Specify("Name")]
		private readonly UILabel _nickName;

		/// <summary>
		/// Its Visible and Invisible events show and hide the name label and equipment; the
		/// handlers are attached in the constructor and detached in Destroy.
		/// </summary>
		[Specify("Model/player/player")]
		private readonly VisibilityChecker _visibilityChecker;

		//armor
		[Specify("Model/player/Dummy_Lleg/ArmorBoot", CreateIfMissing = true)]
		private ArmorModel _lBoot;

		[Specify("Model/player/Dummy_Rleg/ArmorBoot", CreateIfMissing = true)]
		private ArmorModel _rBoot;

		[Specify("Model/player/Dummy_body/ArmorChestplate", CreateIfMissing = true)]
		private ArmorModel _chestPlate;

		[Specify("Model/player/Dummy_HEAD/ArmorHelmet", CreateIfMissing = true)]
		private ArmorModel _helmet;

		[Specify("Model/player/Dummy_Rleg/ArmorLeggings", CreateIfMissing = true)]
		private ArmorModel _rLeggings;

		[Specify("Model/player/Dummy_Lleg/ArmorLeggings", CreateIfMissing = true)]
		private ArmorModel _lLeggings;

		[Specify("Model/player/Dummy_Rarm/ArmorShoulder", CreateIfMissing = true)]
		private ArmorModel _rArm;

		[Specify("Model/player/Dummy_Larm/ArmorShoulder", CreateIfMissing = true)]
		private ArmorModel _lArm;

		//weapon
		[Specify("Model/player/Dummy_Rarm/Weapon")]
		private MeshFilter _weaponFilter;

		[Specify("Model/player/Dummy_Rarm/Weapon")]
		private MeshRenderer _weaponRenderer;

		[Specify("Model/player/Dummy_Rarm/Weapon")]
		private GameObject _weaponGameObject;

		#endregion

		#region Animator constants

		private const string Dig = "Dig";
		private const string Idle = "Idle";
		private const string Walk = "Walk";

		#endregion

		#region DAO

		private readonly ISetupProtocolSettings _protocolSettings;
		private readonly IItemSet _itemSet;
		private readonly ISkinService _skinService;
		private readonly IAtlasResources _atlasResources;
		private readonly IWeaponModelFactory _weaponModelFactory;

		#endregion

		#region Fields

		private readonly IEnemy _enemy;
		/// <summary>
		/// One armor type maps to several body pieces, so a single slot change toggles all of them;
		/// the chest plate also drives both shoulder pieces.
		/// </summary>
		readonly Dictionary<ArmorType, ArmorModel[]> _armorModels = new Dictionary<ArmorType, ArmorModel[]>();
		private Holoville.HOTween.Tweener _bloodTweener;
		/// <summary>
		/// Public because VisualizeDamage tweens it by the name "BloodColorTween"; the OnUpdate
		/// callback reads it back each step.
		/// </summary>
		public Color BloodColorTween;
		private Holoville.HOTween.Tweener _tween;

		private WeaponType _currentWeaponType = WeaponType.None;
		/// <summary>
		/// Last armor set received. WearArmor(bool) does nothing while this is null, so equipment
		/// stays hidden until Init or WearArmor(pArmor, bool) supplies one.
		/// </summary>
		private protocol.pArmor _armor = null;
		/// <summary>
		/// True when any armor slot id is non-zero; armor tinting in SetColor, Color and
		/// InitArmorLight is skipped while false.
		/// </summary>
		private bool _armored = false;
		/// <summary>
		/// Item id of the held weapon; ShowWeapon looks the item up by it, and RemoveWeapon resets
		/// it to 0.
		/// </summary>
		private int _currentWeaponId;

		/// <summary>
		/// Captured before Init applies the network rotation; Resurrect and Destroy restore it to
		/// undo the death tween.
		/// </summary>
		private readonly Quaternion _initialRotation;

		#endregion

		public EnemyView([Resource("Prefabs/Entity/Enemy", ScenePath = "Entities/Enemies")] TestableGameObject obj,
			IEnemy enemy, ISetupProtocolSettings protocolSettings, ITimeController timeController, ISkinService skinService,
			IItemSet itemSet, IAtlasResources atlasResources, IWeaponModelFactory weaponModelFactory)
			: base(obj, enemy, timeController, protocolSettings)
		{
			_enemy = enemy;
			_protocolSettings = protocolSettings;
			_itemSet = itemSet;
			_skinService = skinService;
			_weaponModelFactory = weaponModelFactory;
			_atlasResources = atlasResources;
			_visibilityChecker.Visible += OnVisibilityCheckerOnVisible;
			_visibilityChecker.Invisible += OnVisibilityCheckerOnInvisible;
			_armorModels.Add(ArmorType.Boots, new[] { _lBoot, _rBoot });
			_armorModels.Add(ArmorType.Helmet, new[] { _helmet });
			_armorModels.Add(ArmorType.ChestPlate, new[] { _chestPlate, _lArm, _rArm });
			_armorModels.Add(ArmorType.Leggins, new[] { _lLeggings, _rLeggings });
			_initialRotation = Obj.Transform.Rotation;
		}

		public ITransform Transform
		{
			get { return Obj.Transform; }
		}

		protected override void OnMovementCompleted()
		{
			_animator.Play(Idle);
		}

		#region Animation and equipment
		/// <summary>
		/// Ignored once the object is destroyed or the enemy is dead. Click plays the dig state
		/// once, HoldStart keeps IsDigging set until HoldFinish clears it, and ChangeItem with an
		/// id missing from WeaponCollection.WeaponTypes hides the weapon.
		/// </summary>
		public void Action(ActionType action, int weaponId)
		{
			if (Obj.destroyed || Dead)
				return;
			switch (action)
			{
				case ActionType.Click:
					DigAnimation(true);
					break;
				case ActionType.HoldStart:
					DigAnimation(false);
					break;
				case ActionType.HoldFinish:
					StopDigAnimation();
					break;
				case ActionType.ChangeItem:
					if (WeaponCollection.WeaponTypes.ContainsKey(weaponId))
					{
						_currentWeaponType = WeaponCollection.WeaponTypes[weaponId];
						_currentWeaponId = weaponId;
						ShowWeapon();
					}
					else
					{
						RemoveWeapon();
					}
					break;
			}
		}

		private void RemoveWeapon()
		{
			// Hides only the weapon and leaves armor untouched.
			DisableEquipment(true, false);
			_currentWeaponType = WeaponType.None;
			_currentWeaponId = 0;
		}
		/// <summary>
		/// With the default arguments both the weapon and every armor piece are deactivated.
		/// </summary>
		private void DisableEquipment(bool weapon = true, bool armor = true)
		{
			if (weapon)
				_weaponGameObject.SetActive(false);
			if (!armor)
				return;
			foreach (var keyValuePair in _armorModels)
			{
				foreach (var armorModel in keyValuePair.Value)
				{
					armorModel.Obj.SetActive(false);
				}
			}
		}
		/// <summary>
		/// Hides the weapon first, so a None type leaves nothing shown. Throws if the id is not an
		/// ItemTool in the item set. The atlas rect becomes the UV offset and scale, so the shared
		/// texture shows only this weapon's region; for example, a rect at (0.25, 0.5) of size
		/// 0.125 gives offset (0.25, 0.5) and scale (0.125, 0.125).
		/// </summary>
		private void ShowWeapon()
		{
			DisableEquipment(true, false);
			if (_currentWeaponType.Equals(WeaponType.None)) return;
			var item = _itemSet[_currentWeaponId] as ItemTool;
			if (item == null)
				throw new Exception("Item with id: " + _currentWeaponId + " not found in ItemSet!!!");
			_weaponGameObject.SetActive(true);
			var rect = _atlasResources.GetWeaponArmorTextureRect(item.TextureName);
			_weaponFilter.mesh = _weaponModelFactory[_currentWeaponType];
			_weaponRenderer.material.mainTextureOffset = new Vector2(rect.xMin, rect.yMin);
			_weaponRenderer.material.mainTextureScale = new Vector2(rect.width, rect.height);
			// The per-item offset and rotation seat the mesh in the right hand.
			_weaponGameObject.transform.localPosition = item.EnemyItemOffset;
			_weaponGameObject.transform.localRotation = Quaternion.Euler(item.EnemyItemCorrectionRotate);
			// Copies the body's current tint so a freshly shown weapon matches the lighting
			// already applied.
			InitWeaponLight();
		}

		private void InitWeaponLight()
		{
			if (_currentWeaponType != WeaponType.None)
				_weaponRenderer.material.color = _modelRenderer.material.color;
		}

		/// <summary>
		/// Same as InitWeaponLight for armor, but skipped when no armor slot is filled.
		/// </summary>
		private void InitArmorLight()
		{
			if (!_armored) return;
			foreach (var keyValuePair in _armorModels)
			{
				foreach (var armorModel in keyValuePair.Value)
				{
					armorModel.SetColor(_modelRenderer.material.color);
				}
			}
		}

		#endregion

		/// <summary>
		/// Position and NextPosition are set to the same point so the view starts with no pending
		/// movement. The model is initialized before Position3I and Position are read from it.
		/// Armor and weapon are only stored here; Disable hides everything until Enable or the
		/// Visible event shows them.
		/// </summary>
		public void Init(EnemyInfo info)
		{
			SetSkin(info.SkinId);
			var position = info.MpPosition.Position;
			Obj.Transform.Position = position;
			NextPosition = position;
			Obj.Transform.Rotation = Quaternion.Euler(info.MpPosition.Rotation);
			_nickName.text = info.Name;
			Obj.name = "Enemy " + info.Name;
			_enemy.Initialize(info);
			_enemy.Rotation = info.MpPosition.Rotation;
			LastBlockPosition = _enemy.Position3I;
			LastReceivedPosition = _enemy.Position;
			IsInitialized = true;
			_armor = info.Armor;
			_currentWeaponId = info.WeaponId;
			_currentWeaponType = WeaponCollection.WeaponTypes.ContainsKey(_currentWeaponId) ? WeaponCollection.WeaponTypes[_currentWeaponId] : WeaponType.None;
			Disable();
		}

		#region Modifying state
		/// <summary>
		/// The pack key picks the atlas texture, and the second value of the pack-and-offset pair
		/// shifts UVs to this skin within the pack.
		/// </summary>
		public void SetSkin(int newSkinId)
		{
			var skinPackAndSkinOffset = _skinService.GetSkinPackAndOffsetBySkinId(newSkinId);
			var skinPackTexture = _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(newSkinId).Key);
			_modelRenderer.material.mainTexture = skinPackTexture;
			_modelRenderer.material.mainTextureOffset = skinPackAndSkinOffset.Second;
		}

		/// <summary>
		/// An id of 0, or one that is not an ItemArmor, casts the slot to an ArmorType and hides
		/// every piece of it. Otherwise the item's own type wins over the slot, and its pieces
		/// follow renderersEnabled with the item's material. For example, the Boots slot with id 0
		/// deactivates both boots.
		/// </summary>
		public void ChangeArmor(int slot, int armorId, bool renderersEnabled)
		{
			var enabled = renderersEnabled;
			var item = armorId != 0 ? _itemSet[armorId] as ItemArmor : null;
			ArmorType type;
			if (item == null)
			{
				enabled = false;
				type = (ArmorType)slot;
			}
			else
				type = item.Type;
			var armorModels = _armorModels[type];
			for (int i = 0; i < armorModels.Length; i++)
			{
				armorModels[i].Obj.SetActive(enabled);
				if (item != null)
					armorModels[i].SetMaterial(item.Material.Type);
			}
		}
		#endregion

		#region Enabling/disabling

		/// <summary>
		/// Also hides the weapon and all armor, which the base disable does not cover.
		/// </summary>
		public override void Disable()
		{
			base.Disable();
			DisableEquipment();
		}

		public override void Enable()
		{
			// A dead enemy stays hidden until Resurrect clears Dead.
			if (Dead) return;
			base.Enable();
			EnableEquipment();
		}

		private void EnableEquipment()
		{
			WearArmor(true);
			ShowWeapon();
		}

		#endregion

		#region Equipment

		private void WearArmor(bool renderersEnabled)
		{
			if (_armor == null)
				return;
			// Recomputed on each call, so clearing all four ids also turns off armor tinting.
			_armored = (_armor.boot != 0 || _armor.chest != 0 || _armor.helmet != 0 || _armor.legging != 0);
			ChangeArmor((int)ArmorType.Boots, _armor.boot, renderersEnabled);
			ChangeArmor((int)ArmorType.ChestPlate, _armor.chest, renderersEnabled);
			ChangeArmor((int)ArmorType.Leggins, _armor.legging, renderersEnabled);
			ChangeArmor((int)ArmorType.Helmet, _armor.helmet, renderersEnabled);
			// Armor is tinted after it is shown so newly activated pieces match the body.
			InitArmorLight();
		}

		public void WearArmor(protocol.pArmor armor, bool renderersEnabled)
		{
			// Stored so that later Enable or visibility events re-apply the same set.
			_armor = armor;
			WearArmor(renderersEnabled);
		}

		#endregion

		#region Animations

		public void DigAnimation(bool once)
		{
			// Holding sets the animator bool, which stays on until StopDigAnimation, while a click
			// plays the Dig state once.
			if (!once)
				_animator.SetBool("IsDigging", true);
			else
				_animator.Play(Dig);
		}

		private void StopDigAnimation()
		{
			_animator.SetBool("IsDigging", false);
		}

		private void StopAnimation()
		{
			_animator.Play(Idle);
		}

		public void WalkAnimation()
		{
			_animator.Play(Walk);
		}

		private void StopAllAnimation()
		{
			StopDigAnimation();
			StopAnimation();
		}

		#endregion

		#region View logic / models

		public IEnemy Enemy
		{
			get { return _enemy; }
		}

		protected override void OnMovementStarted()
		{
			WalkAnimation();
		}

		/// <summary>
		/// Records the light level so VisualizeDamage can reuse it. The weapon is tinted only while
		/// one is held, and armor only while armored; dead enemies keep their last color.
		/// </summary>
		public override void SetColor(byte lightLevel, Color color)
		{
			if (Dead)
				return;
			LastLightLevel = lightLevel;
			_modelRenderer.material.color = color;
			if (_currentWeaponType != WeaponType.None)
				_weaponRenderer.material.color = color;
			if (!_armored) return;
			foreach (var keyValuePair in _armorModels)
			{
				foreach (var armorModel in keyValuePair.Value)
				{
					armorModel.SetColor(color);
				}
			}
		}

		public Color Color
		{
			get { return _modelRenderer.material.color; }
			set
			{
				// Ignored until Init has run; unlike SetColor, this also tints the nickname label.
				if (!IsInitialized) return;
				_modelRenderer.material.color = value;
				if (_currentWeaponType != WeaponType.None)
					_weaponRenderer.material.color = value;
				_nickName.color = value;
				if (!_armored) return;
				foreach (var keyValuePair in _armorModels)
				{
					foreach (var armorModel in keyValuePair.Value)
					{
						armorModel.SetColor(value);
					}
				}
			}
		}

		public override void Update()
		{
			
			// Hidden or dead enemies stop animating and skip the base update, so they receive no
			// per-frame update from the base.
			if (!_enemy.IsVisible || Dead)
			{
				StopAllAnimation();
				return;
			}
			base.Update();
		}

		public void Die(Action<IEnemyView> showSoul)
		{
			// Swaps in a new pArmor and drops the weapon, then snaps the model to the bottom
			// center of the bounding box at the last received position.
			WearArmor(new protocol.pArmor(), true);
			RemoveWeapon();
			_enemy.SetPositionAndBounds(LastReceivedPosition);
			Obj.Transform.Position = new Vector3(_enemy.BoundingBox.Center.x, _enemy.BoundingBox.MinY, _enemy.BoundingBox.Center.z);
			_enemy.Dead = true;
			ResetMovement();
			// FromToRotation(up, back) is a 90 degree turn, so the model tips over in 0.5 s with a
			// cubic ease-in; showSoul gets this view when the tween completes.
			_tween = Holoville.HOTween.HOTween.To(Obj.Transform, 0.5f, new Holoville.HOTween.TweenParms().Prop("Rotation", Obj.Transform.Rotation * Quaternion.FromToRotation(Vector3.up, Vector3.back)).Ease(Holoville.HOTween.EaseType.EaseInCubic)
				.OnComplete(() =>
					{
						if (showSoul != null)
							showSoul(this);
					}));
		}

		public void Resurrect()
		{
			// Stops a death tween still in progress, so its completion callback does not fire
			// after revival.
			if (_tween != null)
				_tween.Kill();
			Obj.Transform.Rotation = _initialRotation;
			_enemy.Dead = false;
			CheckVisibility();
		}

		protected override void OnVisibilityCheckerOnVisible()
		{
			base.OnVisibilityCheckerOnVisible();
			// Re-applies the model's rotation and re-equips, because the Invisible handler hid the
			// name and equipment.
			Obj.Transform.Rotation = Quaternion.Euler(_enemy.Rotation);
			_nickName.gameObject.SetActive(true);
			EnableEquipment();
		}

		protected override void OnVisibilityCheckerOnInvisible()
		{
			base.OnVisibilityCheckerOnInvisible();
			_nickName.gameObject.SetActive(false);
			DisableEquipment();
		}

		/// <summary>
		/// Flashes from halfway between the given color and red back to the color over one second.
		/// For example, white starts at (1, 0.5, 0.5). A previous flash is killed so repeated hits
		/// restart it, and colors are pushed through SetColor only every third frame.
		/// </summary>
		public void VisualizeDamage(Color color)
		{
			BloodColorTween = Color.Lerp(color, Color.red, 0.5f);
			if (_bloodTweener != null)
				_bloodTweener.Kill();
			_bloodTweener = Holoville.HOTween.HOTween.To(this, MaxBloodTime, new Holoville.HOTween.TweenParms()
				.Prop("BloodColorTween", color).OnUpdate(() => { if (Time.frameCount % 3 == 0) SetColor(LastLightLevel, BloodColorTween); }));
		}

		/// <summary>
		/// The blood tweener is killed but kept; the death tween is also nulled.
		/// </summary>
		private void KillTween()
		{
			if (_bloodTweener != null)
				_bloodTweener.Kill();
			if (_tween == null)
				return;
			_tween.Kill();
			_tween = null;
		}
		public Mesh Mesh {get { return _modelRenderer.sharedMesh; }}
		public SkinnedMeshRenderer ModelRenderer { get { return _modelRenderer; } }

		/// <summary>
		/// Detaches the visibility handlers first so they cannot reach a destroyed view. It
		/// restores the rotation, destroys the renderer's material instance, and kills tweens
		/// before the base destroys the object.
		/// </summary>
		public override void Destroy()
		{
			_visibilityChecker.Visible -= OnVisibilityCheckerOnVisible;
			_visibilityChecker.Invisible -= OnVisibilityCheckerOnInvisible;
			Obj.Transform.Rotation = _initialRotation;
			UnityEngine.Object.Destroy(_modelRenderer.material);
			KillTween();
			base.Destroy();
		}

		#endregion

		public override Vector3 MaxSpeed
		{
			// The speed limit comes from protocol settings rather than the enemy model.
			get { return _protocolSettings.MaxSpeed; }
		}

		public bool Dead { get { return _enemy.Dead; } }
	}
}
