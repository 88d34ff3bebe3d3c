/*
 * Three particle kinds: Torch 0, Furnace 1 and Lava 2.
 */
namespace Planet.Enums {
    public enum ParticleType {
        Torch,
        Furnace,
        Lava
    }
}
