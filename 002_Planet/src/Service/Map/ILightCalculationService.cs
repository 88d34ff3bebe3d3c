/*
 * Light calculation over a map passed to Initialize: light updates of one LightType at block
 * coordinates, sky visibility checks, and float intensities for a light offset or level, plus a
 * coefficient set from dark-area brightness.
 */
using Planet.Enums;
using Planet.View.Entity;
using Planet.Model.Map;
using Planet.Tools.Map;

namespace Planet.Service.Map
{
    public interface ILightCalculationService
    {
        void UpdateLight(LightType lightType, int x, int y, int z);

        bool CanBlockSeeTheSky(Vector3i pos);

        void Initialize(IMap map);

        float GetLightIntensityByOffset(int lightLevelOffset);

        float GetLightIntensityByLightLevel(int lightLevel);

        void SetLightCoef(float darkAreaBrightness);
    }
}
