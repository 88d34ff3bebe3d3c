namespace Planet.Enums
{
    /// <summary>
    /// The type of IPlayer.GameMode. The game's code names none of its values.
    /// </summary>
    public enum GameMode
    {
    }
}
