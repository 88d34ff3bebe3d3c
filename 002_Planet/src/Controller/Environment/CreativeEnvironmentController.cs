/*
 * Extends EnvironmentController so that the DisableNight option switches the sun, stars, moon and
 * sunlight on or off, both at Enable and whenever settings change. The base class handles
 * everything else, including the cached option values this subclass compares against.
 */
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Uniject;
using Uniject.Impl;

namespace Planet.Controller.Environment {
    public class CreativeEnvironmentController : EnvironmentController {
        #region Constructors

        public CreativeEnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", Name = "Sky", DontCreateDuplicates = true)] TestableGameObject obj, ISunLightService sunLightService, ILightCalculationService lightCalculationService, IEnvironmentControllersFactory environmentControllersFactory, IOptions options, IRender render, ITimeController timeController, IMap map)
                : base(obj, sunLightService, lightCalculationService, environmentControllersFactory, options, render, timeController, map) {}

        #endregion Constructors

        #region Public Methods

        public override void UpdateSettings() {
            base.UpdateSettings();
            // CurrentDisableNightValue caches the option, so the toggling below runs only on a
            // real change and then updates the cache.
            if ( CurrentDisableNightValue != Options.DisableNight ) {
                MoonController.SetActive(!Options.DisableNight);
                StarsController.SetActive(!Options.DisableNight);
                SunController.SetActive(!Options.DisableNight);
                if ( Options.DisableNight ) {
                    SunLightService.Disable();
                } else {
                    SunLightService.Enable();
                }
                // Recomputes Light after sunlight is enabled or disabled, so that the sky, cloud
                // and fog colours and the LightLevelChanged listeners follow the new light level.
                SunLightServiceLightLevelChanged();
                CurrentDisableNightValue = Options.DisableNight;
            }
        }

        /// <summary>
        /// The base call creates the sun, stars and moon controllers, so it must run before they
        /// are switched here.
        /// </summary>
        public override void Enable( ITransform cameraTransform ) {
            base.Enable(cameraTransform);
            SunController.SetActive(!Options.DisableNight);
            StarsController.SetActive(!Options.DisableNight);
            MoonController.SetActive(!Options.DisableNight);
            // When night is disabled, SunLightService is not enabled here and stays in whatever
            // state it was already in.
            if ( !Options.DisableNight ) {
                SunLightService.Enable();
            }
        }

        #endregion Public Methods
    }
}
