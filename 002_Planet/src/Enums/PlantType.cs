/*
 * Seven plant kinds numbered 0 to 6 by order, so Crop is 6.
 */
namespace Planet.Enums {
    public enum PlantType {
        Plains,
        Desert,
        Beach,
        Cave,
        Water,
        Nether,
        Crop,
    }
}
