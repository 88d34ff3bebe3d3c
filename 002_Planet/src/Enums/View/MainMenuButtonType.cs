/*
 * Ten main menu buttons numbered 0 to 9 in declared order.
 */
namespace Planet.Enums.View {
    public enum MainMenuButtonType {
        Help,
        More,
        Options,
        Play,
        RateUs,
        Skin,
        LogOut,
        Invite,
        Store,
        Videos
    }
}
