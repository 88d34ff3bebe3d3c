/*
 * Holds one timed furnace process. Initialize stores the start and end times and derives the
 * total, e.g. start 1000 and end 11000 give FullProcessTime 10000 in the same units.
 */
namespace Planet.Model.Entity.TileEntity
{
    public class FurnaceProcess
    {
        public bool IsActive { get; private set; }

        public long StartProcessTime { get; private set; }

        public long EndProcessTime { get; private set; }

        public long FullProcessTime { get; private set; }

        public void Initialize(bool isActive, long startProcessTime, long endProcessTime)
        {
            IsActive = isActive;
            StartProcessTime = startProcessTime;
            EndProcessTime = endProcessTime;
            FullProcessTime = EndProcessTime - StartProcessTime;
        }
    }
}
