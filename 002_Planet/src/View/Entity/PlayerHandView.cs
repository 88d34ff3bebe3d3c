/*
 * Shows the first-person hand and the item it holds, and plays its tool animations. The
 * constructor places and scales the prefab, builds the empty-hand mesh, hooks the animation event
 * handler and starts disabled. The handler's events are re-raised as this class's own events.
 * Setting ItemStack switches between three models: a mesh built for a tool or block item, a shared
 * weapon mesh textured from a region of the weapon atlas, or the empty hand for null.
 * ChangeLightLevel shades the held model according to which of these is shown. Animations are
 * played by clip name in Once or Loop mode, and the Stop methods turn a looping clip back to Once.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Object = UnityEngine.Object;

namespace Planet.View.Entity
{
    public class PlayerHandView : TestableComponent, ITestableComponent, IPlayerHandView
    {
        #region Constants

        /// <summary>
        /// These names must match clips on the Animation component.
        /// </summary>
        private const string BuildAnimationStr = "BuildTool";
        private const string DigAnimationStr = "DigTool";
        private const string EatAnimationStr = "EatAnimation";
        private const string WalkAnimationStr = "WalkTool";

        #endregion

        /// <summary>
        /// These fields are used inside the constructor, so they must already be assigned before
        /// its body runs.
        /// </summary>
        [Specify("ItemGO")] private Animation _animation;

        [Specify("ItemGO")] private AnimationEventHandler _animationEventHandler;

        [Specify("ItemGO")] private GameObject _itemGameObject;

        [Specify("ItemGO/Model")] private MeshFilter _modelFilter;
        [Specify("ItemGO/Model")] private MeshRenderer _modelRenderer;
	    [Specify("ItemGO/Model")] private GameObject _modelGameObject;

        /// <summary>
        /// Chooses both the model path in the ItemStack setter and the shading path in
        /// ChangeLightLevel.
        /// </summary>
        private WeaponType _currentWeaponType;
        private int _currentWeaponId;

        private readonly IItemSet _itemSet;
        private readonly IWeaponModelFactory _weaponModelFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly IHandBuilder _handBuilder;
        private readonly IItemBuilder _itemBuilder;
        /// <summary>
        /// Unshaded vertex colors taken when the mesh was built; shading always starts from these,
        /// so repeated calls do not compound.
        /// </summary>
        private Color32[] _baseLighting;
        private Mesh _emptyHandMesh;
        private ItemStack _itemStack;

        public PlayerHandView([Resource("Prefabs/ItemGO", ScenePath = "UI Root")] TestableGameObject obj,
            IHandBuilder handBuilder, IAtlasResources atlasResources,
            IItemBuilder itemBuilder, IItemSet itemSet, IWeaponModelFactory weaponModelFactory) : base(obj)
        {
            _atlasResources = atlasResources;
            _itemBuilder = itemBuilder;
            Obj.Transform.LocalScale = new Vector3(240f, 240f, 240f);
            _itemGameObject.transform.localScale = new Vector3(0.62f, 0.62f, 0.62f);
            _itemGameObject.transform.localPosition = new Vector3(1f, -0.87f, 1.5f);
            _modelGameObject.transform.localRotation = Quaternion.Euler(0f, -80f, 0f);
            _handBuilder = handBuilder;
            IMeshData model = _handBuilder.BuildTool();
            model.ToMesh(_emptyHandMesh, _modelRenderer);
            if (_animation != null)
            {
                // Puts the build clip on a higher layer than the default 0, so it takes precedence
                // over layer-0 clips such as walk when blended.
                _animation[BuildAnimationStr].layer = 1;
            }

            // Runs the setter, which shows the empty hand.
            ItemStack = null;

            _animationEventHandler.HitTargetBlock += OnAnimationHitTargetBlock;
            _animationEventHandler.Eat += OnAnimationEat;
            _animationEventHandler.Walk += OnAnimationWalk;

            Enabled = false;

            _itemSet = itemSet;
            _weaponModelFactory = weaponModelFactory;
        }

        public event Action AnimationEat;
        public event Action AnimationHitTargetBlock;
        public event Action AnimationWalk;

        #region IPlayerHandView Members

        public bool IsWalk { get; private set; }

        /// <summary>
        /// With once false, the clip loops until StopBuildAnimation or StopAllAnimations changes
        /// its mode.
        /// </summary>
        public void BuildAnimation(bool once)
        {
            _animation[BuildAnimationStr].wrapMode = once ? WrapMode.Once : WrapMode.Loop;
            _animation.Play(BuildAnimationStr);
        }

        /// <summary>
        /// For non-weapon models each vertex becomes grey from the red channel of its base color.
        /// For example, red 200 at coefficient 0.5 gives (100,100,100,255). The loop relies on
        /// _baseLighting coming from the current mesh. Weapons are tinted through their material
        /// instead.
        /// </summary>
        public void ChangeLightLevel(float shadeCoeff)
        {
            if (_currentWeaponType == WeaponType.None)
            {
                var newColor = new Color32[_modelFilter.sharedMesh.colors32.Length];
                for (int i = 0; i < newColor.Length; i++)
                {
                    byte l = (byte) (_baseLighting[i].r * shadeCoeff);
                    newColor[i] = new Color32(l, l, l, 255);
                }
                _modelFilter.sharedMesh.colors32 = newColor;
            }
            else
            {
                _modelRenderer.material.color = new Color(shadeCoeff, shadeCoeff, shadeCoeff, 255);
            }
        }

        public void DigAnimation(bool once)
        {
            _animation[DigAnimationStr].wrapMode = once ? WrapMode.Once : WrapMode.Loop;
            _animation.Play(DigAnimationStr);
        }

        public void EatAnimation(bool once)
        {
            _animation[EatAnimationStr].wrapMode = once ? WrapMode.Once : WrapMode.Loop;
            _animation.Play(EatAnimationStr);
        }

        public void StopAllAnimations()
        {
            StopBuildAnimation();
            StopEatAnimation();
            StopDigAnimation();
            WalkAnimation(false);
        }

        /// <summary>
        /// Switching Loop to Once lets the current cycle play out rather than cutting it off. A
        /// clip already in Once is left as it is.
        /// </summary>
        public void StopBuildAnimation()
        {
            if (_animation[BuildAnimationStr].wrapMode == WrapMode.Loop)
            {
                _animation[BuildAnimationStr].wrapMode = WrapMode.Once;
            }
        }

        public void StopDigAnimation()
        {
            if (_animation[DigAnimationStr].wrapMode == WrapMode.Loop)
            {
                _animation[DigAnimationStr].wrapMode = WrapMode.Once;
            }
        }

        public void StopEatAnimation()
        {
            if (_animation[EatAnimationStr].wrapMode == WrapMode.Loop)
            {
                _animation[EatAnimationStr].wrapMode = WrapMode.Once;
            }
        }

        /// <summary>
        /// Rebuilds the empty-hand mesh only while nothing is held, so a held item's model is kept.
        /// </summary>
        public void UpdateSkin()
        {
            if (ItemStack != null)
            {
                return;
            }

            SetSkin();
        }

        /// <summary>
        /// Walk fades in but stops immediately; IsWalk records the last state requested.
        /// </summary>
        public void WalkAnimation(bool state)
        {
            if (state)
            {
                _animation.CrossFade(WalkAnimationStr);
            }
            else
            {
                _animation.Stop(WalkAnimationStr);
            }
            IsWalk = state;
        }

        public ItemStack ItemStack
        {
            get { return _itemStack; }
            // Each assignment first clears the mesh and restores the default model offset and
            // rotation, so nothing from the previous item carries over.
            set
            {
                _modelFilter.mesh = null;
                _modelGameObject.transform.localPosition = Vector3.zero;
                _modelGameObject.transform.localRotation = Quaternion.Euler(0f, -80f, 0f);
                _itemStack = value;
                if (_itemStack == null)
                {
                    _currentWeaponType = WeaponType.None;
                    _modelRenderer.sharedMaterial = _atlasResources.TransparentAtlas.Material;
                    SetSkin();
                    return;
                }
                _currentWeaponId = _itemStack.Item.Id;

                // Ids missing from WeaponCollection.WeaponTypes count as non-weapons and take the
                // built-mesh path.
                _currentWeaponType = WeaponCollection.WeaponTypes.ContainsKey(_currentWeaponId)
                    ? WeaponCollection.WeaponTypes[_currentWeaponId]
                    : WeaponType.None;

                Planet.Model.Map.Item.Item item = value.Item;

                if (_currentWeaponType == WeaponType.None)
                {
                    _modelRenderer.sharedMaterial = _atlasResources.TransparentAtlas.Material;
                    // The item's damage value is narrowed to a byte for the builder.
                    IMeshData model = item.BuildTool(_itemBuilder, (byte) value.ItemDamage);
                    var mesh = new Mesh();
                    model.ToMesh(mesh, _modelRenderer);
                    _modelFilter.sharedMesh = mesh;
                    _baseLighting = mesh.colors32;
                }
                else
                {
                    _modelFilter.sharedMesh = new Mesh();
                    // A weapon id must resolve to an ItemTool in the item set; otherwise the
                    // setter throws.
                    var itemWeapon = _itemSet[_currentWeaponId] as ItemTool;

                    if (itemWeapon == null)
                    {
                        throw new Exception("Weapon with id: " + _currentWeaponId + " not found in ItemSet!!!");
                    }

                    Rect textureRect = _atlasResources.GetWeaponArmorTextureRect(itemWeapon.TextureName);

                    _modelFilter.mesh = _weaponModelFactory[_currentWeaponType];

                    _modelRenderer.sharedMaterial = _atlasResources.WeaponArmorAtlas.Material;
                    // Reading material gives this renderer its own material copy, so the atlas
                    // region is set without changing the shared atlas material. For example, a
                    // rect at (0.25, 0.5) with size 0.125 gives offset (0.25, 0.5) and scale
                    // (0.125, 0.125).
                    _modelRenderer.material.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);
                    _modelRenderer.material.mainTextureScale = new Vector2(textureRect.width, textureRect.height);
                    // Each item supplies its own hand offset and rotation correction.
                    _modelGameObject.transform.localPosition = item.HandViewItemOffset;
                    _modelGameObject.transform.localRotation = Quaternion.Euler(item.HandViewItemCorrectionRotate);
                }
            }
        }

        #endregion

        public void OnAnimationEat()
        {
            if (AnimationEat != null)
            {
                AnimationEat();
            }
        }

        public void OnAnimationHitTargetBlock()
        {
            if (AnimationHitTargetBlock != null)
            {
                AnimationHitTargetBlock();
            }
        }
        private void OnAnimationWalk()
        {
            if (AnimationWalk != null)
            {
                AnimationWalk();
            }
        }

        /// <summary>
        /// A new mesh is built on each call, and its colors become the base for ChangeLightLevel.
        /// </summary>
        private void SetSkin()
        {
            IMeshData model = _handBuilder.BuildTool();

            _emptyHandMesh = new Mesh();
            model.ToMesh(_emptyHandMesh, _modelRenderer);

            _modelFilter.sharedMesh = _emptyHandMesh;
            _baseLighting = _emptyHandMesh.colors32;
        }
    }
}
