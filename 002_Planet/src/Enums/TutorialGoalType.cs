/*
 * Ten tutorial goals numbered 0 to 9, so Finish is 9.
 */
namespace Planet.Enums {
    public enum TutorialGoalType {
        Movement,
        Look,
        Jump,
        Dig,
        Mine,
        Craft,
        Drop, 
        Chest,
        PutBlock,
        Finish,
    }
}
