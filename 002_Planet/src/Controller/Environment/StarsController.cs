/*
 * Draws the night sky's stars as one combined mesh and fades and turns it with in-game time. The
 * constructor subscribes to the time controller's Tick, picks a starting state from the current
 * time, builds the mesh once, and sets the first rotation. Each tick runs a four-state cycle,
 * WaitDay, Appear, Show, Disappear, and moves one step on whenever the time leaves the current
 * state's period. While a tick stays inside Appear or Disappear, the material alpha follows the
 * time's place in that one-hour window. The renderer's enabled flag and _currentStarsState are
 * kept in step by SetStartState, ChangeState and IsVisible, and OnDestroy unsubscribes from Tick.
 */
using System;
using Planet.Controller.Environment;
using Planet.Enums.Environment;
using Planet.Model.Environment;
using Planet.Tools.Extensions;
using Planet.View.Environment;
using Planet.Model.Options;
using Planet.View.Game;
using Uniject;
using Uniject.Impl;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class StarsController : TestableComponent, IStarsController
    {
        /// <summary>
        /// Distance from the Stars object's origin at which CreateStars places each star.
        /// </summary>
        private const int StarsRadius = 77;
        /// <summary>
        /// Number of stars CreateStars makes and merges; it sizes all three arrays there.
        /// </summary>
        private const int StarsCount = 100;

        private readonly ITimeController _timeController;
        private readonly IEnvironmentGameObjectFactory _environmentGameObjectFactory;
        /// <summary>
        /// The constructor reads _meshRenderer.material, so these injected fields must already be
        /// set when the constructor body runs.
        /// </summary>
        [Specify] private readonly MeshFilter _meshFilter;
        [Specify] private readonly MeshRenderer _meshRenderer;
        /// <summary>
        /// Cached once, so every fade step writes its alpha to the same material.
        /// </summary>
        private readonly Material _starsMaterial;
        /// <summary>
        /// Chooses which period each tick checks and which fade, if any, it applies.
        /// </summary>
        private MoonStarsState _currentStarsState;

        /// <summary>
        /// Together the four periods cover the day: 19:00-20:00 fade in, 20:00-04:00 night across
        /// midnight, 04:00-05:00 fade out, 05:00-19:00 day.
        /// </summary>
        private static readonly TimeDatePeriod StarsAppearsTimePeriod = new TimeDatePeriod(new TimeDate(19, 0, 0), new TimeDate(20, 0, 0), true);
        private static readonly TimeDatePeriod NightTimePeriod = new TimeDatePeriod(new TimeDate(20, 0, 0), new TimeDate(4, 0, 0), true);
        private static readonly TimeDatePeriod StarsDisappearsTimePeriod = new TimeDatePeriod(new TimeDate(4, 0, 0), new TimeDate(5, 0, 0), true);
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(5, 0, 0), new TimeDate(19, 0, 0), true);

        public StarsController([Specify(Path = "Sky/Stars")]TestableGameObject obj, ITimeController timeController,
         IEnvironmentGameObjectFactory environmentGameObjectFactory)
            : base(obj)
        {
            _timeController = timeController;
            _environmentGameObjectFactory = environmentGameObjectFactory;
            _starsMaterial = _meshRenderer.material;

            _timeController.Tick += TimeControllerOnTick;

            // The mesh and rotation are set up here so the stars are placed and turned before the
            // first tick arrives.
            SetStartState();
            CreateStars();
            RotateStars(_timeController.Now);
        }

        /// <summary>
        /// Tests the periods in the order Day, Appear, Night, Disappear and takes the first that
        /// holds the time, e.g. 19:30 is outside Day but inside Appear, so the renderer is switched
        /// on in Appear. Alpha is not set here, so it changes only on a later tick. If no period
        /// matches, the state and renderer stay as they were.
        /// </summary>
        private void SetStartState()
        {
            var currentTime = _timeController.Now;

            if (DayTimePeriod.Contains(currentTime))
            {
                _meshRenderer.enabled = false;
                _currentStarsState = MoonStarsState.WaitDay;
                return;
            }

            if (StarsAppearsTimePeriod.Contains(currentTime))
            {
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Appear;
                return;
            }

            if (NightTimePeriod.Contains(currentTime))
            {
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Show;
                return;
            }

            if (StarsDisappearsTimePeriod.Contains(currentTime))
            {
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Disappear;
                return;
            }
        }

        /// <summary>
        /// Reactivating runs SetStartState again so the state and renderer match the current time;
        /// deactivating leaves the state untouched.
        /// </summary>
        public void SetActive(bool state)
        {
            Obj.SetActive(state);

            if (state)
            {
                SetStartState();
            }
        }

        /// <summary>
        /// Moves at most one step per tick, in the fixed order WaitDay, Appear, Show, Disappear,
        /// WaitDay; a tick that changes state runs only the new state's entry effects in
        /// ChangeState.
        /// </summary>
        private void TimeControllerOnTick()
        {
            var currentTime = _timeController.Now;

            switch (_currentStarsState)
            {
                case MoonStarsState.WaitDay:
                    {
                        // WaitDay goes to Appear as soon as the time is outside the day period,
                        // even late at night: at 21:00 this tick moves to Appear, and the next
                        // tick, finding 21:00 outside 19:00-20:00, moves on to Show.
                        if (!DayTimePeriod.Contains(currentTime))
                        {
                            ChangeState(MoonStarsState.Appear);
                        }
                        break;
                    }
                case MoonStarsState.Appear:
                    {
                        if (StarsAppearsTimePeriod.Contains(currentTime))
                        {
                            Appear(currentTime);
                        }
                        else
                        {
                            ChangeState(MoonStarsState.Show);
                        }
                        break;
                    }
                case MoonStarsState.Show:
                    {
                        if (NightTimePeriod.Contains(currentTime))
                        {
                            Show(currentTime);
                        }
                        else
                        {
                            ChangeState(MoonStarsState.Disappear);
                        }
                        break;
                    }
                case MoonStarsState.Disappear:
                    {
                        if (StarsDisappearsTimePeriod.Contains(currentTime))
                        {
                            Disappear(currentTime);
                        }
                        else
                        {
                            ChangeState(MoonStarsState.WaitDay);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Places StarsCount stars in random directions at StarsRadius, bakes them into the Stars
        /// mesh filter's single mesh and then destroys the separate star objects. The seed comes
        /// from UnityEngine.Random, so the layout follows Unity's random state.
        /// </summary>
        private void CreateStars()
        {
            var random = new System.Random(UnityEngine.Random.Range(0, 10000));
            var stars = new IStarGameObject[StarsCount];

            for (int i = 0; i < StarsCount; i++)
            {
                // Whole-degree spherical angles: theta from 0 to 199 and phi from 0 to 179.
                var theta = random.Next(0, 200)*Mathf.Deg2Rad;
                var phi = random.Next(0, 180)*Mathf.Deg2Rad;

                // Standard spherical-to-Cartesian mapping, e.g. theta 90 degrees and phi 0 give
                // (77, 0, 0).
                var x = StarsRadius*MathU.Sin(theta)*MathU.Cos(phi);
                var y = StarsRadius*MathU.Sin(theta)*MathU.Sin(phi);
                var z = StarsRadius*MathU.Cos(theta);

                var star = _environmentGameObjectFactory.GetStar();
                star.Transform.LocalPosition = new Vector3(x, y, z);
                // Uniform size factor from 0.2 up to 0.5.
                star.LocalScale = Vector3.one*((float) random.NextDouble()*.3f + .2f);

                // The baked mesh uses each star's world matrix, so this shift and the turn to face
                // the world origin become part of the combined vertices.
                star.Transform.Position -= Obj.Transform.Position;
                star.Transform.LookAt(Vector3.zero);
                stars[i] = star;
            }

            var meshFilters = new MeshFilter[StarsCount];

            for (int i = 0; i < StarsCount; i++)
            {
                meshFilters[i] = stars[i].MeshFilter;
            }

            var combine = new CombineInstance[StarsCount];

            for (int i = 0; i < StarsCount; i++)
            {
                // Mesh and matrix are read before the star is destroyed on the next line.
                combine[i].mesh = meshFilters[i].sharedMesh;
                combine[i].transform = meshFilters[i].transform.localToWorldMatrix;
                stars[i].Destroy();
            }

            // A new Mesh is made only when the filter has none; CombineMeshes then fills it with
            // the merged stars.
            if (_meshFilter.mesh == null)
            {
                _meshFilter.mesh = new Mesh();
            }

            _meshFilter.mesh.CombineMeshes(combine);
        }

        /// <summary>
        /// Yaw in degrees is Ticks times 0.01, e.g. 36000 ticks give a full 360-degree turn.
        /// </summary>
        private void RotateStars(TimeDate time)
        {
            Obj.Transform.Rotation = Quaternion.Euler(0, time.Ticks * .01f, 0);
        }

        /// <summary>
        /// Alpha is one minus the time's place in the fade-out period, the reverse of Appear's
        /// formula.
        /// </summary>
        private void Disappear(TimeDate time)
        {
            var currentColor = _starsMaterial.color;
            currentColor.a = 1f - StarsDisappearsTimePeriod.InverseLerp(time);
            _starsMaterial.color = currentColor;
            RotateStars(time);
        }

        /// <summary>
        /// Alpha is not touched here, so the night keeps whatever value Appear last set.
        /// </summary>
        private void Show(TimeDate time)
        {
            RotateStars(time);
        }

        private void Appear(TimeDate time)
        {
            var currentColor = _starsMaterial.color;
            currentColor.a = StarsAppearsTimePeriod.InverseLerp(time);
            _starsMaterial.color = currentColor;
            RotateStars(time);
        }

        /// <summary>
        /// Applies the new state's entry effects before recording it. Appear and Disappear set
        /// alpha for the current time at once, so the renderer is switched on with an up-to-date
        /// alpha.
        /// </summary>
        private void ChangeState(MoonStarsState nextState)
        {
            switch (nextState)
            {
                case MoonStarsState.WaitDay:
                {
                    _meshRenderer.enabled = false;
                    break;
                }
                case MoonStarsState.Appear:
                {
                    Appear(_timeController.Now);
                    _meshRenderer.enabled = true;
                    break;
                }
                case MoonStarsState.Show:
                {
                    _meshRenderer.enabled = true;
                    break;
                }
                case MoonStarsState.Disappear:
                {
                    Disappear(_timeController.Now);
                    _meshRenderer.enabled = true;
                    break;
                }
            }

            _currentStarsState = nextState;
        }

        /// <summary>
        /// The setter can only show the stars outside WaitDay. A hidden state lasts until
        /// ChangeState or SetStartState next switches the renderer on.
        /// </summary>
        public bool IsVisible
        {
            get { return _meshRenderer.enabled; }
            set { _meshRenderer.enabled = _currentStarsState != MoonStarsState.WaitDay && value; }
        }

        /// <summary>
        /// Unsubscribes so the time controller stops calling into a destroyed component.
        /// </summary>
        public override void OnDestroy()
        {
            if (_timeController != null)
            {
                _timeController.Tick -= TimeControllerOnTick;
            }

            base.OnDestroy();
        }
    }
}
