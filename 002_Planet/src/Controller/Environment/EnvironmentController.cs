/*
 * Coordinates the sky around the player camera. Enable creates the sky camera, clouds, sun, stars
 * and moon controllers through the factory. It then picks an environment type from the block at
 * the camera, and SetEnvironment applies that type's fog, background and visibility. All
 * background, fog and cloud colours are base colours scaled by Light, which is recomputed from the
 * sunlight offset whenever the sun light level changes. Time ticks are forwarded to the clouds for
 * the sun glow. The Light setter, SetEnvironment, UpdateSettings and the tick handler use
 * controllers created in Enable, so Enable must run before them.
 */
using System;
using Planet.Enums.Environment;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment {
    public class EnvironmentController : TestableComponent, IEnvironmentController {
        #region Constructors

        public EnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", DontCreateDuplicates = true)] TestableGameObject obj, ISunLightService sunLightService, ILightCalculationService lightCalculationService, IEnvironmentControllersFactory environmentControllersFactory, IOptions options, IRender render, ITimeController timeController, IMap map)
                : base(obj) {
            SunLightService = sunLightService;
            EnvironmentControllersFactory = environmentControllersFactory;
            Options = options;
            _render = render;
            _timeController = timeController;
            Map = map;
            LightCalculationService = lightCalculationService;
            // Subscribed once here, so every later sun light level change recomputes Light and
            // raises LightLevelChanged.
            SunLightService.LightLevelChanged += SunLightServiceLightLevelChanged;

            // The options are cached so that UpdateSettings and the subclass can tell which
            // settings actually changed.
            _currentCloudsEnableValue = Options.EnableClouds;
            _currentDarkAreaBrightness = Options.DarkAreaBrightness;
            CurrentDisableNightValue = Options.DisableNight;
            LightCalculationService.SetLightCoef(_currentDarkAreaBrightness);
            // The sky stays inactive until Enable is called.
            Obj.SetActive(false);
        }

        #endregion Constructors

        #region Static Fields and Constants

        private static readonly Color BackgroundBaseColor = new Color32(183, 212, 236, 255);
        private static readonly Color CloudsInWaterColor = new Color32(98, 161, 161, 255);
        private static readonly Color InLavaBaseColor = new Color32(185, 50, 50, 255);
        private static readonly Color InPortalBaseColor = new Color32(185, 50, 185, 255);
        private static readonly Color InWaterBaseColor = new Color32(107, 158, 158, 255);
        /// <summary>
        /// Indexed by (int)EnvironmentType, so the entry order must match the enum's numeric values
        /// for every type that gets looked up.
        /// </summary>
        private static readonly Color[] BackgroundColors = { BackgroundBaseColor, InWaterBaseColor, InLavaBaseColor, InPortalBaseColor };
        private static readonly Color CloudsBaseColor = Color.white;
        /// <summary>
        /// Indexed the same way as BackgroundColors. Water has its own cloud colour, while lava and
        /// portal reuse their background colours.
        /// </summary>
        private static readonly Color[] CloudsColors = { CloudsBaseColor, CloudsInWaterColor, InLavaBaseColor, InPortalBaseColor };
        /// <summary>
        /// Static, so all instances share it. Enable resets it to Unknown so that the first
        /// environment check is never skipped as unchanged.
        /// </summary>
        protected static EnvironmentType CurrentEnvironment = EnvironmentType.Unknown;

        #endregion Static Fields and Constants

        #region Fields

        protected readonly IEnvironmentControllersFactory EnvironmentControllersFactory;
        protected readonly ILightCalculationService LightCalculationService;
        protected readonly IMap Map;
        protected readonly IOptions Options;
        protected readonly ISunLightService SunLightService;
        private readonly IRender _render;
        private readonly ITimeController _timeController;
        protected bool CurrentDisableNightValue;
        protected IMoonController MoonController;
        protected ISunController SunController;
        protected IStarsController StarsController;
        private ICloudsController _cloudsController;
        private bool _currentCloudsEnableValue;
        private float _currentDarkAreaBrightness;
        private ISkyCameraController _skyCameraController;
        private float _light = 1;

        #endregion Fields

        #region Events

        public event Action EnterPortalNotify;

        public event Action LightLevelChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Each base colour is multiplied by the new value and its alpha is forced back to 1. For
        /// example, 0.5 halves every RGB channel of the Air background.
        /// </summary>
        public float Light {
            get {
                return _light;
            }
            set {
                _light = value;
                _skyCameraController.BackgroundColor = GetBackgroundColor(CurrentEnvironment);
                _cloudsController.Color = GetCloudsColor(CurrentEnvironment);
                _render.FogColor = GetFogColor(CurrentEnvironment);
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Unless force is set, nothing happens when the block maps to the environment already in
        /// use.
        /// </summary>
        public void ChangeEnvironmentByBlockId( byte blockId, bool force = false ) {
            var env = GetEnvironment(blockId);
            if ( !force && env == CurrentEnvironment ) {
                return;
            }
            SetEnvironment(env);
        }

        public void ChangeEnvironmentByTransform( ITransform cameraTransform ) {
            ChangeEnvironmentByBlockId(Map.GetBlockData((Vector3i)cameraTransform.Position).Id);
        }

        /// <summary>
        /// Each controller is null-checked because controllers exist only after Enable has run.
        /// </summary>
        public void Disable() {
            Obj.SetActive(false);
            _render.Fog = false;
            if ( _skyCameraController != null ) {
                _skyCameraController.SetActive(false);
            }
            if ( _cloudsController != null ) {
                _cloudsController.SetActive(false);
            }
            if ( SunController != null ) {
                SunController.SetActive(false);
            }
            if ( StarsController != null ) {
                StarsController.SetActive(false);
            }
            if ( MoonController != null ) {
                MoonController.SetActive(false);
            }
            SunLightService.Disable();
        }

        /// <summary>
        /// The order matters here. Options are re-read, the controllers are created, and
        /// CurrentEnvironment is reset so the environment is always applied. Light is assigned last
        /// because its setter uses the clouds and sky camera controllers.
        /// </summary>
        public virtual void Enable( ITransform cameraTransform ) {

            _currentCloudsEnableValue = Options.EnableClouds;
            _currentDarkAreaBrightness = Options.DarkAreaBrightness;
            CurrentDisableNightValue = Options.DisableNight;

            Obj.SetActive(true);
            _skyCameraController = EnvironmentControllersFactory.CreateSkyCameraController();
            _skyCameraController.SetFollowCamera(cameraTransform);
            _skyCameraController.SetActive(true);
            _cloudsController = EnvironmentControllersFactory.CreateCloudsController();
            _cloudsController.SetActive(Options.EnableClouds);
            SunController = EnvironmentControllersFactory.CreateSunController();
            StarsController = EnvironmentControllersFactory.CreateStarsController();
            MoonController = EnvironmentControllersFactory.CreateMoonController();
            CurrentEnvironment = EnvironmentType.Unknown;
            _timeController.Tick += TimeControllerOnTick;
            ChangeEnvironmentByTransform(cameraTransform);
            // Sets the starting light from the current sunlight offset before any
            // LightLevelChanged event has fired.
            Light = LightCalculationService.GetLightIntensityByOffset(SunLightService.CurrentLightLevelOffset);
        }

        /// <summary>
        /// Returns the full level 15 without reading the map when the sun offset is 0 and the block
        /// can see the sky. Otherwise an opaque block returns 0xff. A transparent block returns the
        /// result of MathU.Max over 0, SkyLight plus the offset, and BlockLight.
        /// </summary>
        public byte GetBlockLightLevel( Vector3i position ) {
            var lightLevel = (byte)15;
            if ( SunLightService.CurrentLightLevelOffset != 0 || !LightCalculationService.CanBlockSeeTheSky(position) ) {
                var blockData = Map.GetBlockData(position);
                if ( !blockData.IsTransparent ) {
                    return 0xff;
                }
                lightLevel = (byte)MathU.Max(0, blockData.SkyLight + SunLightService.CurrentLightLevelOffset, blockData.BlockLight);
            }
            return lightLevel;
        }

        public float GetBlockIllumination( Vector3i blockPosition ) {
            var blockData = Map.GetBlockData(blockPosition);
            // Uses the same combination of levels as GetBlockLightLevel to index the static
            // LightCoef table, so the combined level must lie within that table.
            return Planet.Service.Map.LightCalculationService.LightCoef[MathU.Max(0, blockData.SkyLight + SunLightService.CurrentLightLevelOffset, blockData.BlockLight)];
        }

        public float GetLightIntensityByLightLevel( byte lightLevel) {
            return LightCalculationService.GetLightIntensityByLightLevel(lightLevel);
        }

        public void Init( long ticks) {
            _timeController.Init(ticks);
        }

        /// <summary>
        /// Turns the intensity for a light level into an opaque grey.
        /// </summary>
        public Color LightLevelToColor( byte lightLevel ) {
            var c = LightCalculationService.GetLightIntensityByLightLevel(lightLevel);
            return new Color(c, c, c, 1);
        }

        /// <summary>
        /// Clouds are recoloured only when they become enabled, because disabled clouds are not
        /// shown. Dark area brightness is compared with a 0.001 tolerance to ignore float noise. A
        /// change rebuilds the light coefficients and recomputes Light.
        /// </summary>
        public virtual void UpdateSettings() {
            if ( _currentCloudsEnableValue != Options.EnableClouds ) {
                _cloudsController.SetActive(Options.EnableClouds);
                if ( Options.EnableClouds ) {
                    _cloudsController.Color = GetCloudsColor(CurrentEnvironment);
                }
                _currentCloudsEnableValue = Options.EnableClouds;
            }
            if ( MathU.Abs(_currentDarkAreaBrightness - Options.DarkAreaBrightness) > 0.001f ) {
                LightCalculationService.SetLightCoef(Options.DarkAreaBrightness);
                _currentDarkAreaBrightness = Options.DarkAreaBrightness;
                SunLightServiceLightLevelChanged();
            }
        }

        #endregion Public Methods

        #region Methods

        private Color GetBackgroundColor( EnvironmentType env ) {
            // The alpha is reset because the multiplication by _light also scales alpha.
            var c = BackgroundColors[(int)env] * _light;
            c.a = 1;
            return c;
        }

        private Color32 GetCloudsColor( EnvironmentType env ) {
            var c = CloudsColors[(int)env] * _light;
            c.a = 1;
            return c;
        }

        private static EnvironmentType GetEnvironment( byte blockId ) {
            // Block ids 8 and 9 map to Water, 10 and 11 to Lava, 90 to Portal, and every other id
            // to Air.
            switch ( blockId ) {
                case 8:
                case 9:
                    return EnvironmentType.Water;
                case 10:
                case 11:
                    return EnvironmentType.Lava;
                case 90:
                    return EnvironmentType.Portal;
                default:
                    return EnvironmentType.Air;
            }
        }

        private Color32 GetFogColor( EnvironmentType env ) {
            var c = BackgroundColors[(int)env] * _light;
            c.a = 1;
            return c;
        }

        private void OnEnterPortalNotification() {
            var handler = EnterPortalNotify;
            if ( handler != null ) {
                handler();
            }
        }

        protected virtual void OnLightLevelChanged() {
            var handler = LightLevelChanged;
            if ( handler != null ) {
                handler();
            }
        }

        /// <summary>
        /// Fog colour and background are set before the switch so that every case gets them. Air
        /// fog starts at 90% of FogDistance, so a distance of 100 gives 90..100. Water ends fog at
        /// 30% of FogDistance, while Lava and Portal use fixed distances of 2 and 1. Only Air
        /// recolours the clouds. Portal leaves the star, moon and sun visibility unchanged and
        /// raises EnterPortalNotify. Any other type throws before CurrentEnvironment is updated.
        /// </summary>
        private void SetEnvironment( EnvironmentType environmentType ) {
            _render.FogColor = GetFogColor(environmentType);
            _skyCameraController.BackgroundColor = GetBackgroundColor(environmentType);
            switch ( environmentType ) {
                case EnvironmentType.Air:
                    _render.Fog = true;
                    _render.FogEndDistance = Options.FogDistance;
                    _render.FogStartDistance = _render.FogEndDistance * 0.9f;
                    _cloudsController.IsVisible = true;
                    StarsController.IsVisible = true;
                    MoonController.IsVisible = true;
                    SunController.IsVisible = true;
                    _cloudsController.Color = GetCloudsColor(environmentType);
                    break;
                case EnvironmentType.Water:
                    _render.Fog = true;
                    _render.FogEndDistance = Options.FogDistance * 0.3f;
                    _render.FogStartDistance = 0;
                    _cloudsController.IsVisible = false;
                    StarsController.IsVisible = false;
                    MoonController.IsVisible = false;
                    SunController.IsVisible = false;
                    break;
                case EnvironmentType.Lava:
                    _render.Fog = true;
                    _render.FogEndDistance = 2f;
                    _render.FogStartDistance = 0;
                    _cloudsController.IsVisible = false;
                    StarsController.IsVisible = false;
                    MoonController.IsVisible = false;
                    SunController.IsVisible = false;
                    break;
                case EnvironmentType.Portal:
                    _render.Fog = true;
                    _render.FogEndDistance = 1f;
                    _render.FogStartDistance = 0;
                    _cloudsController.IsVisible = false;
                    OnEnterPortalNotification();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("environmentType");
            }
            CurrentEnvironment = environmentType;
            Logger.Log(Logger.LogComponents.Environment, "Set environment " + environmentType);
        }

        /// <summary>
        /// Protected so that CreativeEnvironmentController can force a recompute after toggling
        /// sunlight.
        /// </summary>
        protected void SunLightServiceLightLevelChanged() {
            Light = LightCalculationService.GetLightIntensityByOffset(SunLightService.CurrentLightLevelOffset);
            OnLightLevelChanged();
        }

        private void TimeControllerOnTick() {
            // Passes -1 when night is disabled, which tells the clouds to drop the sun glow.
            _cloudsController.SetCloudColor(CurrentDisableNightValue ? -1 : SunController.Ratio, (Vector3i)SunController.LocalPosition, SunController.IsSunRise);
        }

        #endregion Methods
    }
}
