namespace Planet.Enums
{
    /// <summary>
    /// Metadata bits; OPEN_CLOSE is BlocksDataValue.DoorOpen and TrapDoorOpen.
    /// </summary>
    public enum BlockStates
    {
        OPEN_CLOSE = 4
    }
}
