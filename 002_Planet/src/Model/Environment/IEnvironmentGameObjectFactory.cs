/*
 * Returns cloud objects for a given size and density, and star objects without arguments.
 */
using Planet.View.Environment;

namespace Planet.Model.Environment {
    public interface IEnvironmentGameObjectFactory {
        ICloudGameObject GetCloud(int cloudSize, float density);
        IStarGameObject GetStar();
    }
}
