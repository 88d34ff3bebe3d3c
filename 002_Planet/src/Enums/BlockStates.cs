namespace Planet.Enums
{
    /// <summary>
    /// Metadata bits; OPEN_CLOSE is also BlocksDataValue.TrapDoorOpen.
    /// </summary>
    public enum BlockStates
    {
        OPEN_CLOSE = BlocksDataValue.DoorOpen
    }
}
