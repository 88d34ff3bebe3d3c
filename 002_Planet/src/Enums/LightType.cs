/*
 * Light channel selector with fixed values Sky 0 and Block 1, taken by the IMap light methods.
 */
namespace Planet.Enums {
    public enum LightType {
        Sky = 0,
        Block = 1,
    }
}
