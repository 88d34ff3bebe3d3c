namespace Planet.Enums
{
    /// <summary>
    /// The game types of GameType as an enum.
    /// </summary>
    public enum GameMode
    {
        Creative,
        Survival,
        Tutorial
    }
}
