/*
 * Selectable texture sets with fixed values 0 and 1, so stored numbers keep their meaning.
 */
namespace Planet.Model.Options
{
    public enum TexturePack
    {
        Default = 0,
        Pack1 = 1
    }
}
