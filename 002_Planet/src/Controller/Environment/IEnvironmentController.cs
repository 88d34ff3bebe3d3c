/*
 * Contract for environment state: switching by block id or camera transform, enabling and
 * disabling, lighting queries for block positions, and a settings refresh. Events report portal
 * entry and light level changes.
 */
using Planet.Tools.Map;
using Planet.Tools;
using System;
using Planet.Model.Map;
using Uniject;
using UnityEngine;

namespace Planet.Controller.Environment
{
	public interface IEnvironmentController
	{
		event Action EnterPortalNotify;
		event Action LightLevelChanged;

		void ChangeEnvironmentByBlockId(byte blockId, bool force = false);
		void ChangeEnvironmentByTransform(ITransform cameraTransform);
		void Disable();
		void Enable(ITransform cameraTransform);
		float GetBlockIllumination(Vector3i blockPosition);
		/// <summary>
		/// Light levels are bytes; GetLightIntensityByLightLevel maps a level to an intensity and
		/// LightLevelToColor maps it to a color.
		/// </summary>
		byte GetBlockLightLevel(Vector3i position);
		float GetLightIntensityByLightLevel(byte lightLevel);
		void Init(long ticks);
		Color LightLevelToColor(byte lightLevel);
		void UpdateSettings();
	}
}
