/*
 * Creates five sky controllers, one for each of clouds, sun, stars, moon and sky camera, each
 * through its own method that takes no arguments.
 */
using Planet.Controller.Environment;
using Planet.Tools;

namespace Planet.Model.Environment {
    public interface IEnvironmentControllersFactory {
        ICloudsController CreateCloudsController();
        ISunController CreateSunController();
        IStarsController CreateStarsController();
        IMoonController CreateMoonController();
        ISkyCameraController CreateSkyCameraController();
    }
}
