using Planet.Model.Map.Block;

namespace Planet.Enums
{
    /// <summary>
    /// Block ids that the map code tests for; Void is the stub that stands for an unloaded chunk.
    /// </summary>
    public enum BlockIds : byte
    {
        Air = BlockFactory.AirId,
        Door = BlockFactory.WoodDoorId,
        TrapDoor = BlockFactory.TrapDoorId,
        Void = BlockFactory.StubBlockId
    }
}
