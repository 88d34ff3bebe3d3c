/*
 * Survival-mode sky: reuses EnvironmentController's wiring unchanged and, when enabled, turns on
 * the sun, stars, moon and sun light.
 */
namespace Planet.Controller.Environment
{
    using System;
    using Service.Environment;
    using Service.Map;
    using Enums.Environment;
    using Planet.Model.Options;
    using Model.Environment;
    using Tools;
    using Model.Map;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    public class SurvivalEnvironmentController : EnvironmentController
    {
        public SurvivalEnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", Name = "Sky", DontCreateDuplicates = true)]
            TestableGameObject obj, ISunLightService sunLightService, ILightCalculationService lightCalculationService, 
            IEnvironmentControllersFactory environmentControllersFactory, IOptions options,
            IRender render, ITimeController timeController, IMap map) 
            : base(obj, sunLightService, lightCalculationService, environmentControllersFactory, options, render, timeController, map)
        {
        }

        /// <summary>
        /// The base Enable runs first. Each SetActive(true) then makes the sun and stars pick their
        /// state from the current time.
        /// </summary>
        public override void Enable(ITransform cameraTransform)
        {
            base.Enable(cameraTransform);

            SunController.SetActive(true);
            StarsController.SetActive(true);
            MoonController.SetActive(true);
            SunLightService.Enable();
            // Set last, after every sky body and the light have been switched on.
            CurrentDisableNightValue = false;
        }
    }
}
