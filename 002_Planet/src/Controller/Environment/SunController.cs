/*
 * Moves the sun along a circular path with in-game time and blends its size, colour and glow
 * through dawn and dusk. A four-state cycle, Sleep, Rise, Walk, Set, mirrors the stars:
 * SetStartState picks the state from the current time, and each Tick either updates the current
 * phase or, once the time leaves that phase's period, calls ChangeState for the next state's entry
 * effects. Ratio shows progress through dawn or dusk and is -1 from the constructor and on
 * entering Sleep or Walk. IsSunRise is true from Rise until Walk, and OnDestroy unsubscribes from
 * Tick.
 */
using System;
using Planet.Controller.Environment;
using Planet.Enums.Environment;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class SunController : TestableComponent, ISunController
    {
        /// <summary>
        /// Radius of the circle PlaceSun moves the sun along in the XY plane.
        /// </summary>
        private const float SunPositionRadius = 75f;

        /// <summary>
        /// Last angle in degrees computed by PlaceSun.
        /// </summary>
        private float _angle;
        /// <summary>
        /// Taken from the sun at construction; dawn and dusk scale between this size and twice it,
        /// and Walk restores it.
        /// </summary>
        private readonly Vector3 _defaultScale;
        private readonly ITimeController _timeController;
        private SunState _currentSunState;
        private readonly ISunGameObject _sun;
        private readonly IGlowGameObject _glow;
        private readonly ISkyCameraController _skyCameraController;

        /// <summary>
        /// Periods cover the day: 04:30-06:00 rise, 06:00-18:00 day, 18:00-19:30 set, 19:30-04:30
        /// night across midnight.
        /// </summary>
        private static readonly TimeDatePeriod SunAppearsTimePeriod = new TimeDatePeriod(new TimeDate(4, 30, 0), new TimeDate(06, 00, 0), true);
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(6, 0, 0), new TimeDate(18, 00, 0), true);
        private static readonly TimeDatePeriod SunDisappearsTimePeriod = new TimeDatePeriod(new TimeDate(18, 00, 0), new TimeDate(19, 30, 0), true);
        private static readonly TimeDatePeriod NightTimePeriod = new TimeDatePeriod(new TimeDate(19, 30, 0), new TimeDate(4, 30, 0), true);

        /// <summary>
        /// Colour targets: the sun tints between white and SunRedColor, the glow between the orange
        /// and red values.
        /// </summary>
        private static readonly Color32 SunRedColor = new Color32(255, 165, 0, 255);
        private static readonly Color32 GlowOrangeColor = new Color32(255, 165, 55, 255);
        private static readonly Color32 GlowRedColor = new Color32(190, 0, 0, 255);

        public SunController([Specify(Path = "Sky/Sun")]TestableGameObject obj, ITimeController timeController,
            ISunGameObject sun, IGlowGameObject glow, ISkyCameraController skyCameraController)
            : base(obj)
        {
            _timeController = timeController;
            _sun = sun;
            _glow = glow;
            _skyCameraController = skyCameraController;
            _defaultScale = _sun.LocalScale;

            _timeController.Tick += TimeControllerOnTick;
            // -1 is the value Ratio keeps outside dawn and dusk progress; SetStartState may then
            // set IsSunRise to true.
            Ratio = -1;
            IsSunRise = false;

            SetStartState();
        }

        public float Ratio { get; private set; }

        public bool IsSunRise { get; private set; }

        /// <summary>
        /// Tests Night, Rise, Day, Set in that order and keeps the first match. No position, scale
        /// or colour is set here; the first tick in Rise, Walk or Set places the sun.
        /// </summary>
        private void SetStartState()
        {
            var currentTime = _timeController.Now;

            if (NightTimePeriod.Contains(currentTime))
            {
                _sun.SetActive(false);
                _currentSunState = SunState.Sleep;
                return;
            }

            if (SunAppearsTimePeriod.Contains(currentTime))
            {
                _sun.SetActive(true);
                _currentSunState = SunState.Rise;
                IsSunRise = true;
                return;
            }

            if (DayTimePeriod.Contains(currentTime))
            {
                _sun.SetActive(true);
                _glow.SetActive(false);
                _currentSunState = SunState.Walk;
                return;
            }

            if (SunDisappearsTimePeriod.Contains(currentTime))
            {
                _sun.SetActive(true);
                _currentSunState = SunState.Set;
                return;
            }
        }

        /// <summary>
        /// Walk places the sun before checking its period, so the last daytime tick still moves it.
        /// Sleep goes to Rise at the first tick outside night, even after 06:00, and Rise then
        /// moves to Walk on the next tick.
        /// </summary>
        private void TimeControllerOnTick()
        {
            var currentTime = _timeController.Now;

            switch (_currentSunState)
            {
                case SunState.Sleep:
                    {
                        if (!NightTimePeriod.Contains(currentTime))
                        {
                            ChangeState(SunState.Rise);
                        }
                        break;
                    }
                case SunState.Rise:
                    {
                        if (SunAppearsTimePeriod.Contains(currentTime))
                        {
                            Rise(currentTime);
                        }
                        else
                        {
                            ChangeState(SunState.Walk);
                        }
                        break;
                    }
                case SunState.Walk:
                    {
                        Walk(currentTime);

                        if (!DayTimePeriod.Contains(currentTime))
                        {
                            ChangeState(SunState.Set);
                        }
                        break;
                    }
                case SunState.Set:
                    {
                        if (SunDisappearsTimePeriod.Contains(currentTime))
                        {
                            Set(currentTime);
                        }
                        else
                        {
                            ChangeState(SunState.Sleep);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Ratio is progress through 18:00-19:30. Worked for Ratio 0.5: scale is 1.5 times default,
        /// the sun colour reaches SunRedColor because Color32.Lerp clamps t (1.0), and the glow is
        /// still orange (t 0). The glow only turns red over the second half.
        /// </summary>
        private void Set(TimeDate time)
        {
            Ratio = SunDisappearsTimePeriod.InverseLerp(time);

            var lerpVector3 = Vector3.Lerp(_defaultScale, _defaultScale * 2, Ratio);
            var sunColor = Color32.Lerp(Color.white, SunRedColor, Ratio * 2);
            var glowColor = Color32.Lerp(GlowOrangeColor, GlowRedColor, Ratio * 2 - 1f);

            // Alpha ramps use Ratio*10 for the first tenth and Ratio*10-9 for the last, e.g. glow
            // alpha is 200 at Ratio 0.1 and 0.9 and 0 at Ratio 1.
            var sunAlpha = (byte)MathU.Lerp(255, 0, Ratio * 10 - 9f);
            var glowAlpha = (byte)MathU.Lerp(0, 200, Ratio * 10);

            if (Ratio > 0.9f)
            {
                glowAlpha = (byte)MathU.Lerp(200, 0, Ratio * 10 - 9f);
            }

            sunColor.a = sunAlpha;
            glowColor.a = glowAlpha;

            _sun.LocalScale = lerpVector3;
            _sun.SetColor(sunColor);
            _glow.SetColor(glowColor);
            PlaceSun(time);
        }

        /// <summary>
        /// Daytime only moves the sun; scale and colour were reset when Walk began.
        /// </summary>
        private void Walk(TimeDate time)
        {
            PlaceSun(time);
        }

        /// <summary>
        /// Dawn mirrors Set: scale shrinks from twice default to default, the sun stays SunRedColor
        /// until Ratio 0.5 and then whitens, and the glow shifts from red to orange over the second
        /// half. Sun alpha reaches 255 at Ratio 0.1, and the glow peaks at 150 and fades over the
        /// last tenth.
        /// </summary>
        private void Rise(TimeDate time)
        {
            Ratio = SunAppearsTimePeriod.InverseLerp(time);

            var lerpVector3 = Vector3.Lerp(_defaultScale * 2, _defaultScale, Ratio);
            var sunColor = Color32.Lerp(SunRedColor, Color.white, (Ratio * 2 - 1));
            var glowColor = Color32.Lerp(GlowRedColor, GlowOrangeColor, Ratio * 2 - 1f);

            var sunAlpha = (byte)MathU.Lerp(0, 255, Ratio * 10);
            var glowAlpha = (byte)MathU.Lerp(0, 150, Ratio * 10);

            if (Ratio > 0.9f)
            {
                glowAlpha = (byte)MathU.Lerp(150, 0, Ratio * 10 - 9f);
            }

            sunColor.a = sunAlpha;
            glowColor.a = glowAlpha;

            _sun.LocalScale = lerpVector3;
            _sun.SetColor(sunColor);
            _glow.SetColor(glowColor);

            PlaceSun(time);
        }

        /// <summary>
        /// Entering Rise or Set only enables the sun and glow; their blending starts on the first
        /// tick inside the period. Walk restores default scale, opaque white and Ratio -1.
        /// </summary>
        private void ChangeState(SunState nextState)
        {
            switch (nextState)
            {
                case SunState.Sleep:
                    {
                        Ratio = -1;
                        _sun.SetActive(false);
                        break;
                    }
                case SunState.Walk:
                    {
                        _sun.LocalScale = _defaultScale;
                        _sun.SetColor(Color.white);
                        Ratio = -1;
                        IsSunRise = false;
                        _glow.SetActive(false);
                        break;
                    }
                case SunState.Rise:
                    {
                        IsSunRise = true;
                        _sun.SetActive(true);
                        _glow.SetActive(true);
                        break;
                    }
                case SunState.Set:
                    {
                        _sun.SetActive(true);
                        _glow.SetActive(true);
                        break;
                    }
            }

            _currentSunState = nextState;
        }

        /// <summary>
        /// Normalized values above 0.75 are moved down by 1, then scaled into degrees, e.g. 0.25
        /// gives 308.6 times 0.2917, about 90 degrees, placing the sun at (0, 75, 0).
        /// </summary>
        private void PlaceSun(TimeDate time)
        {
            float normalized = time.Normalized;
            normalized = normalized > 0.75 ? normalized - 1 : normalized;
            _angle = 308.6f * (normalized + 1 / 24f);

            var x = SunPositionRadius * MathU.Cos(_angle * Mathf.Deg2Rad);
            var y = SunPositionRadius * MathU.Sin(_angle * Mathf.Deg2Rad);

            Obj.Transform.LocalPosition = new Vector3(x, y, 0);
            // Turns the sun to face the sky camera after each move.
            Obj.Transform.LookAt(_skyCameraController.Position);
        }

        /// <summary>
        /// Reactivating runs SetStartState again to match the current time; deactivating keeps the
        /// state.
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
        /// Toggles the renderer directly; unlike the stars, there is no state check.
        /// </summary>
        public bool IsVisible
        {
            get { return _sun.MeshRenderer.enabled; }
            set { _sun.MeshRenderer.enabled = value; }
        }

        /// <summary>
        /// Last position written by PlaceSun.
        /// </summary>
        public Vector3 LocalPosition
        {
            get { return Obj.Transform.LocalPosition; }
        }

        /// <summary>
        /// Unsubscribes so ticks stop reaching a destroyed component.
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
