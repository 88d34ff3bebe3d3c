/*
 * Runs the moon through a tick-driven state cycle of WaitDay, Appear, Show and Disappear, matched
 * against four time-of-day periods. SetStartState picks the starting state from the current time.
 * After that, each tick either animates inside the current period or moves to the next state once
 * the period has ended. Appear shrinks the moon from twice its default scale while fading it in,
 * and Disappear grows and fades it out. The moon is placed on a circle of radius 75 that faces the
 * sky camera. The phase material advances at each start and each return to WaitDay, cycling
 * through eight loaded materials.
 */
using Planet.Enums.Environment;
using Planet.Tools;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment {
    public class MoonController : TestableComponent, IMoonController {
        #region Constructors

        public MoonController([Specify(Path = "Sky/Moon")] TestableGameObject obj, ITimeController timeController, IMoonGameObject moon, ISkyCameraController skyCameraController) : base(obj) {
            _timeController = timeController;
            _moon = moon;
            _skyCameraController = skyCameraController;
            // Cached so that Appear and Disappear always scale relative to the original size
            // instead of compounding.
            _defaultScale = _moon.LocalScale;
            _timeController.Tick += TimeControllerOnTick;
            for ( var i = 0; i < MoonPhaseTextureCount; i++ ) {
                // Array index i holds the material named Moon(i + 1), so indices 0..7 hold
                // materials 1..8.
                _moonPhases[i] = Resources.Load<Material>("Materials/Environment/Moon" + ( i + 1 ));
            }

            SetStartState();
        }

        #endregion Constructors

        #region Static Fields and Constants

        /// <summary>
        /// The normalized time at which PlaceMoon puts the moon at angle zero.
        /// </summary>
        private static readonly float MoonZeroAngleTime = new TimeDate(hour: 19).Normalized;
        private static readonly TimeDatePeriod MoonAppearsTimePeriod = new TimeDatePeriod(new TimeDate(19, 30), new TimeDate(20, 30));
        private static readonly TimeDatePeriod NightTimePeriod = new TimeDatePeriod(new TimeDate(20, 30), new TimeDate(4));
        private static readonly TimeDatePeriod MoonDisappearsTimePeriod = new TimeDatePeriod(new TimeDate(4, 0), new TimeDate(5, 0));
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(5, 0, 0), new TimeDate(19, 30));

        #endregion Static Fields and Constants

        #region Constants

        private const int MoonPhaseTextureCount = 8;

        #endregion Constants

        #region Fields

        private readonly ITimeController _timeController;
        private MoonStarsState _currentMoonState;
        private readonly IMoonGameObject _moon;
        private readonly ISkyCameraController _skyCameraController;
        private readonly Vector3 _defaultScale;
        private int _moonPhase;
        /// <summary>
        /// The material whose alpha Appear fades in; it is set whenever the phase changes or
        /// Disappear begins.
        /// </summary>
        private Material _currentMoonMaterial;
        private readonly Material[] _moonPhases = new Material[MoonPhaseTextureCount];

        #endregion Fields

        #region Properties

        public bool IsVisible {
            get {
                return _moon.MeshRenderer.enabled;
            }
            set {
                _moon.MeshRenderer.enabled = value;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Re-activating recomputes the state from the current time and advances the phase.
        /// </summary>
        public void SetActive( bool state) {
            Obj.SetActive(state);
            if ( state ) {
                SetStartState();
            }
        }

        #endregion Public Methods

        #region Methods

        private void SetStartState() {
            var now = _timeController.Now;
            // The += increments the field before RepeatIndex wraps it into the array's range, so
            // the first call on a fresh object selects index 1.
            _moonPhase = NGUIMath.RepeatIndex(_moonPhase += 1, _moonPhases.Length);
            _moon.MeshRenderer.sharedMaterial = _moonPhases[_moonPhase];
            _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
            // The periods are checked in order, and the first match sets both the state and
            // whether the moon is shown. If no period matches, the previous state is kept.
            if ( DayTimePeriod.Contains(now)) {
                _moon.SetActive(false);
                _currentMoonState = MoonStarsState.WaitDay;
                return;
            }
            if ( MoonAppearsTimePeriod.Contains(now)) {
                _moon.SetActive(true);
                _currentMoonState = MoonStarsState.Appear;
                return;
            }
            if ( NightTimePeriod.Contains(now)) {
                _moon.SetActive(true);
                _currentMoonState = MoonStarsState.Show;
                return;
            }
            if ( MoonDisappearsTimePeriod.Contains(now)) {
                _moon.SetActive(true);
                _currentMoonState = MoonStarsState.Disappear;
            }
        }

        /// <summary>
        /// A transition happens on the first tick after a period ends, and that tick only changes
        /// state without animating.
        /// </summary>
        private void TimeControllerOnTick() {
            var now = _timeController.Now;
            switch ( _currentMoonState ) {
                case MoonStarsState.WaitDay:
                    if ( !DayTimePeriod.Contains(now)) {
                        ChangeState(MoonStarsState.Appear);
                    }
                    break;
                case MoonStarsState.Appear:
                    if ( MoonAppearsTimePeriod.Contains(now)) {
                        Appear(now);
                    } else {
                        ChangeState(MoonStarsState.Show);
                    }
                    break;
                case MoonStarsState.Show:
                    if ( NightTimePeriod.Contains(now)) {
                        Show(now);
                    } else {
                        ChangeState(MoonStarsState.Disappear);
                    }
                    break;
                case MoonStarsState.Disappear:
                    if ( MoonDisappearsTimePeriod.Contains(now)) {
                        Disappear(now);
                    } else {
                        ChangeState(MoonStarsState.WaitDay);
                    }
                    break;
            }
        }

        private void Disappear( TimeDate time) {
            PlaceMoon(time);
            // lerp runs from 0 to 1 across the disappear period, so the scale grows to twice its
            // default and alpha falls from 1 to 0.
            var lerp = MoonDisappearsTimePeriod.InverseLerp(time);
            var scale = Vector3.Lerp(_defaultScale, _defaultScale * 2f, lerp);
            var alpha = 1 - lerp;
            _moon.LocalScale = scale;
            // Changing sharedMaterial edits the material asset itself, so the faded alpha stays on
            // that phase material until Appear sets it again.
            var c = _moon.MeshRenderer.sharedMaterial.color;
            c.a = alpha;
            _moon.MeshRenderer.sharedMaterial.color = c;
        }

        private void Show( TimeDate time) {
            PlaceMoon(time);
        }

        private void Appear( TimeDate time) {
            PlaceMoon(time);
            var lerp = MoonAppearsTimePeriod.InverseLerp(time);
            // The reverse of Disappear: the moon starts at twice its default scale and shrinks as
            // alpha rises from 0 to 1.
            var scale = Vector3.Lerp(_defaultScale * 2f, _defaultScale, lerp);
            var alpha = lerp;
            _moon.LocalScale = scale;
            var c = _currentMoonMaterial.color;
            c.a = alpha;
            _currentMoonMaterial.color = c;
        }

        private void PlaceMoon( TimeDate time) {
            // The angle is in degrees: a normalized time 0.25 after MoonZeroAngleTime gives 90
            // degrees, which places the moon at (0, 75, 0).
            var rad = 360 * ( time.Normalized - MoonZeroAngleTime );
            var x = 75 * MathU.Cos(rad * Mathf.Deg2Rad);
            var y = 75 * MathU.Sin(rad * Mathf.Deg2Rad);
            Obj.Transform.LocalPosition = new Vector3(x, y, 0);
            // Turns the moon toward the sky camera so that its face is seen from the sky view.
            Obj.Transform.LookAt(_skyCameraController.Position);
        }

        private void ChangeState( MoonStarsState nextState) {
            switch ( nextState ) {
                // Entering WaitDay hides the moon and switches it to the next phase material
                // before the next night.
                case MoonStarsState.WaitDay:
                    _moon.SetActive(false);
                    _moonPhase = NGUIMath.RepeatIndex(_moonPhase += 1, _moonPhases.Length);
                    _moon.MeshRenderer.sharedMaterial = _moonPhases[_moonPhase];
                    _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
                    break;
                case MoonStarsState.Appear:
                    _moon.SetActive(true);
                    break;
                case MoonStarsState.Show:
                    _moon.SetActive(true);
                    break;
                case MoonStarsState.Disappear:
                    _moon.SetActive(true);
                    // Captures the material in use at the start of Disappear.
                    _currentMoonMaterial = _moon.MeshRenderer.sharedMaterial;
                    break;
            }
            _currentMoonState = nextState;
        }

        public override void OnDestroy() {
            if ( _timeController != null ) {
                // Removes the tick handler so the time controller does not keep calling into a
                // destroyed component.
                _timeController.Tick -= TimeControllerOnTick;
            }
            base.OnDestroy();
        }

        #endregion Methods
    }
}
