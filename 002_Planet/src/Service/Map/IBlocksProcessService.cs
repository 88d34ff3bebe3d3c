/*
 * Puts, removes and applies items to blocks at integer 3D positions and handles modified-block
 * info; PutBlock and RemoveBlock take a sendEvent flag that defaults to true.
 */
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Service.Map
{
    public interface IBlocksProcessService : IReleasable
    {
        void ApplyItemToBlock(Vector3i globalPosition);

        void ProcessModifiedBlockEvent(BlockInfo blockInfo);

        void PutBlock(byte blockId, byte metaData, Vector3i pos, bool sendEvent = true);

        void RemoveBlock(Vector3i pos, bool sendEvent = true);
    }
}
