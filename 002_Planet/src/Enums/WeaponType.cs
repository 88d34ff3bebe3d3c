/*
 * Six weapon kinds with None last at 5, so the default value is Sword.
 */
namespace Planet.Enums {
    public enum WeaponType {
        Sword,
        Axe,
        PickAxe,
        Shovel,
        Hoe,
        None
    }
}
