/*
 * Two transport kinds, Tcp as 0 and Udt as 1.
 */
namespace Planet.Enums
{
    public enum ConnectionType
    {
        Tcp,
        Udt,
    }
}
