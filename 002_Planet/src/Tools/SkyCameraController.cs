/*
 * Moves the sky camera to follow the player camera: each frame while active it copies the player's
 * rotation and offsets its own base height by one twentieth of the player's vertical movement.
 * Update reads the followed transform, so SetFollowCamera must run before SetActive(true).
 * BackgroundColor passes straight through to the injected camera.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Tools {
    public class SkyCameraController : TestableComponent, ISkyCameraController {
        #region Constructors

        public SkyCameraController([Specify(Path = "Sky/SkyCamera")] TestableGameObject obj) : base(obj) {
            // The starting position is the fixed anchor that every Update offsets from.
            _basePosition = Obj.Transform.Position;
        }

        #endregion Constructors

        #region Fields

        private Vector3 _basePosition;
        private ITransform _followCameraTransform;

        [Specify("")]
        private Camera _camera;

        private bool _isActive;
        private Vector3 _playerCameraBasePosition;

        #endregion Fields

        #region Properties

        public Vector3 Position {
            get {
                return Obj.Transform.Position;
            }
        }

        public Color32 BackgroundColor {
            get {
                return _camera.backgroundColor;
            }
            set {
                _camera.backgroundColor = value;
            }
        }

        #endregion Properties

        #region Public Methods

        public void SetFollowCamera( ITransform transform) {
            _followCameraTransform = transform;
            // Records the player's starting position so that only later height changes affect the
            // sky camera.
            _playerCameraBasePosition = transform.Position;
        }

        #endregion Public Methods

        #region Methods

        public override void Update() {
            if ( !_isActive ) {
                return;
            }
            Obj.Transform.Rotation = _followCameraTransform.Rotation;
            // The x and z stay fixed. For example, if the player rises 40 units after
            // SetFollowCamera, the sky camera rises 2.
            Obj.Transform.Position = new Vector3(_basePosition.x, _basePosition.y + ( _followCameraTransform.Position.y - _playerCameraBasePosition.y ) / 20, _basePosition.z);
        }

        public void SetActive( bool state) {
            _isActive = state;
        }

        #endregion Methods
    }
}
