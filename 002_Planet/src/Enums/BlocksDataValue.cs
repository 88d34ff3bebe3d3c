/*
 * Metadata byte constants for the orientation and state of specific blocks. One number can mean
 * different things for different blocks: 2 is BedNorth, DoorFacingEast, FurnaceNorth, LadderNorth,
 * VinesWest, TrapDoorFacingEast, FenceGateNorth and StairsSouth.
 */
namespace Planet.Enums
{
    public static class BlocksDataValue
    {
        /// <summary>
        /// Bed directions use 0 to 3, which fit in the two low bits, so BedEmpty (4) and BedHead
        /// (8) are separate bits; for example BedNorth | BedHead = 10.
        /// </summary>
        public const byte BedEast = 3;

        public const byte BedEmpty = 4;

        public const byte BedHead = 8;

        public const byte BedNorth = 2;

        public const byte BedSouth = 0;

        public const byte BedWest = 1;

        /// <summary>
        /// Door facings 0 to 3 leave bit 4 for DoorOpen and bit 8 for DoorTop; DoorFacingNorth |
        /// DoorOpen | DoorTop = 13.
        /// </summary>
        public const byte DoorFacingEast = 2;

        public const byte DoorFacingNorth = 1;

        public const byte DoorFacingSouth = 3;

        public const byte DoorFacingWest = 0;

        public const byte DoorOpen = 4;

        public const byte DoorTop = 8;

        /// <summary>
        /// Furnace and ladder facings use 2 to 5, with the same number for each direction.
        /// </summary>
        public const byte FurnaceEast = 5;

        public const byte FurnaceNorth = 2;

        public const byte FurnaceSouth = 3;

        public const byte FurnaceWest = 4;

        public const byte LadderEast = 5;

        public const byte LadderNorth = 2;

        public const byte LadderSouth = 3;

        public const byte LadderWest = 4;

        /// <summary>
        /// Torch positions run from 1 to 5, with the floor position at 5.
        /// </summary>
        public const byte TorchOnEastSide = 1;

        public const byte TorchOnFloor = 5;

        public const byte TorchOnNorthSide = 4;

        public const byte TorchOnSouthSide = 3;

        public const byte TorchOnWestSide = 2;

        /// <summary>
        /// Vine sides are 0, 2, 4 and 8, with South at 0.
        /// </summary>
        public const byte VinesEast = 8;

        public const byte VinesNorth = 4;

        public const byte VinesSouth = 0;

        public const byte VinesWest = 2;

        /// <summary>
        /// WoodWithOnlyBark (12) equals WoodEastWest | WoodNorthSouth (4 | 8).
        /// </summary>
        public const byte WoodEastWest = 4;

        public const byte WoodNorthSouth = 8;

        public const byte WoodUpDown = 0;

        public const byte WoodWithOnlyBark = 12;

        /// <summary>
        /// Trapdoor facings 0 to 3 leave bits 4 and 8 free for TrapDoorOpen and TrapDoorTop, but
        /// they map to directions differently from door facings.
        /// </summary>
        public const byte TrapDoorFacingEast = 2;

        public const byte TrapDoorFacingNorth = 3;

        public const byte TrapDoorFacingSouth = 1;

        public const byte TrapDoorFacingWest = 0;

        /// <summary>
        /// Fence gate facings 0 to 3 leave bit 4 for FenceGateOpen.
        /// </summary>
        public const byte FenceGateEast = 3;

        public const byte FenceGateOpen = 4;

        public const byte FenceGateSouth = 0;

        public const byte FenceGateWest = 1;

        public const byte FenceGateNorth = 2;

        public const byte TrapDoorOpen = 4;

        public const byte TrapDoorTop = 8;

        /// <summary>
        /// Stair facings 0 to 3 leave bit 4 for StairsTop; StairsNorth | StairsTop = 7.
        /// </summary>
        public const byte StairsEast = 0;

        public const byte StairsWest = 1;

        public const byte StairsSouth = 2;

        public const byte StairsNorth = 3;

        public const byte StairsTop = 4;
    }
}
