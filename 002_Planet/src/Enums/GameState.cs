/*
 * Byte flags for game phases; All (31) is the OR of the five others.
 */
namespace Planet.Enums
{
    using System;

    [Flags]
    public enum GameState : byte
    {
        Init = 1,
        Connect = 2,
        Account = 4,
        MainMenu = 8,
        OnMap = 16,
        All = 31
    }
}
