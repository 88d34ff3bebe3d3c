/*
 * Animated player model shown as a clickable UI icon. From construction it swings back and forth
 * around its Y axis through chained HOTween tweens, each three seconds long and independent of
 * time scale. Rotate(angle) stops that swing for a fixed turn, and SetAnimationState(true)
 * restarts it along with the Walk animation. Skin texture, tint and collider can be changed from
 * outside, and clicks on the model's parent object are relayed through Clicked. The pool callbacks
 * toggle Enabled, and returning to the pool drops all Clicked subscribers.
 */
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.PlayerIcon
{
    public class PlayerIcon : RuntimeInstantiatedItem, IPlayerIcon
    {
        private const String Walk = "Walk";

        [Specify("Model/Model/player")]
        private Animator _animator;

        [Specify("Model/Model/player/player")]
        private SkinnedMeshRenderer _playerRenderer;

        [Specify]
        private BoxCollider _collider;

        [Specify("Model")]
        private Transform _transform;

        private Renderer[] _renderers;

        /// <summary>
        /// Target yaw of the swing; Rotate flips the sign before each tween, so the first goes to
        /// 20 and later ones alternate between −20 and 20.
        /// </summary>
        private int _angle = -20;

        private Color _color = Color.white;

        /// <summary>
        /// Starts true because the constructor starts the swing; it keeps SetAnimationState from
        /// starting a second tween chain.
        /// </summary>
        private bool _isRotating = true;
        public event Action Clicked;

        public PlayerIcon(TestableGameObject obj) : base(obj)
        {
            _animator.speed = 0.35f;
            Rotate();
            // The click listener sits on the parent of the Model node, not on the model itself.
            UIEventListener.Get(_transform.parent.gameObject).onClick += a => OnClick();
        }

        public bool ColliderEnabled
        {
            set { _collider.enabled = value; }
        }

        private Renderer[] Renderers
        {
            get
            {
                // Renderers are collected on first use and cached, so ones added later are not
                // tinted.
                return _renderers ?? (_renderers = _transform.GetComponentsInChildrenRecursively<Renderer>());
            }
        }

        public bool Blackened
        {
            set { SetColor(value ? Color.black : Color.white); }
        }

        public void Initialize(Texture2D texture, Vector2 textureOffset)
        {
            SetSkin(texture, textureOffset);
            SetAnimationState(true);
        }

        public void SetSkin(Texture2D texture, Vector2 textureOffset)
        {
            _playerRenderer.material.mainTexture = texture;
            _playerRenderer.material.mainTextureOffset = textureOffset;
        }

        public void SetColor(Color color)
        {
            // Skips the work when the tint is unchanged; the cached _color starts white.
            if (_color == color)
                return;
            _color = color;
            var length = Renderers.Length;
            for (int i = 0; i < length; i++)
                Renderers[i].material.color = color;
        }

        /// <summary>
        /// Passing false only disables the Animator; the swing keeps running.
        /// </summary>
        public void SetAnimationState(bool state)
        {
			_animator.enabled = state;
			if (state) {
				_animator.Play (Walk);
				if (!_isRotating) {
					_isRotating = true;
					Rotate ();
				}
			}
        }

        public void Rotate(float angle)
        {
            // Any running swing is killed first and _isRotating is cleared, so a later
            // SetAnimationState(true) can restart it.
            StopRotation();
            _transform.Rotate(0, angle, 0);
        }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            // Clearing Clicked keeps handlers from the previous user off the reused icon.
            Clicked = null;
            Enabled = false;
        }

        protected virtual void OnClicked()
        {
            Action handler = Clicked;
            if (handler != null) handler();
        }

        private void OnClick()
        {
            OnClicked();
        }

        #region Rotation

        /// <summary>
        /// OnComplete calls Rotate again, so the tweens chain without end until StopRotation kills
        /// the tweens on _transform.
        /// </summary>
        private void Rotate()
        {
            _angle = -_angle;
            HOTween.To(_transform, 3,
                new TweenParms().Prop("localRotation", new Vector3(_transform.localRotation.x, _angle, _transform.localRotation.z)).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(
                    delegate { Rotate(); }));
        }

        private void StopRotation()
        {
            if (!_isRotating) return;
            _isRotating = false;
            HOTween.Kill(_transform);
        }

        #endregion
    }
}
