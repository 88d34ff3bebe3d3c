/*
 * Survival inventory window buttons: Armor is 0 and Craft is 1.
 */
namespace Planet.Enums.View {
    public enum SurvivalInventoryWindowButtonType {
        Armor,
        Craft
    }
}
