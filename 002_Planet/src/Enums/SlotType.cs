namespace Planet.Enums
{
    /// <summary>
    /// Furnace slot indices, in FurnaceButtonType's order.
    /// </summary>
    public enum SlotType
    {
        Source,
        Fuel,
        Result
    }
}
