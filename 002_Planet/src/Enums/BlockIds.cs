namespace Planet.Enums
{
    /// <summary>
    /// Block ids that the map code tests for; Void is the stub that stands for an unloaded chunk.
    /// </summary>
    public enum BlockIds : byte
    {
        Air = 0,
        Door = 64,
        TrapDoor = 96,
        Void = 255
    }
}
