/*
 * Applies block placements and removals to the loaded map, then repairs lighting, height maps and
 * mesh state around each change. Local edits call PutBlock or RemoveBlock with sendEvent true.
 * These forward the change to the process action service, write the block into its chunk, notify
 * neighbouring block types and queue a high-priority rebuild task on the thread controller.
 * Incoming block events arrive through ProcessModifiedBlockEvent, which uses the same methods with
 * sendEvent false so nothing is forwarded again. The queued task recalculates block and sky light,
 * adjusts the column height map, flags neighbouring blocks for update and marks the affected
 * chunklets dirty.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Service.Map
{
    public class BlocksProcessService : IReleasable, IBlocksProcessService
    {
        private readonly IBlockDataFactory _blockDataFactory;
        private readonly ILightCalculationService _lightCalculationService;
        private readonly IMap _map;

        private readonly Controller.IThreadController _threadController;

        /// <summary>
        /// Not readonly because Release clears it; every path that forwards an action reads it.
        /// </summary>
        private IProcessActionService _processActionService;

        public BlocksProcessService(IBlockDataFactory blockDataFactory, ILightCalculationService lightCalculationService, IMap map, IProcessActionService processActionService, Controller.IThreadController threadController)
        {
            _blockDataFactory = blockDataFactory;
            _lightCalculationService = lightCalculationService;
            // The light service is bound to the same map before any update can reach it, since
            // UpdateLight reads and writes light through that map.
            _lightCalculationService.Initialize(map);
            _map = map;
            _processActionService = processActionService;
            _threadController = threadController;
        }

        /// <summary>
        /// Only forwards the action, split into chunk coordinates and an in-chunk offset; nothing
        /// in the local map is changed here.
        /// </summary>
        public void ApplyItemToBlock(Vector3i globalPosition)
        {
            _processActionService.ApplyItemToBlockAction( Chunk.ToChunkPosition(globalPosition), Chunk.ToLocalPosition(globalPosition));
        }

        /// <summary>
        /// Rebuilds the world position from the event's chunk coordinates and in-chunk offsets;
        /// events for chunks that are not loaded are dropped. An Air block type means removal
        /// through the current block's BreakBlock, anything else means a put; both pass false so
        /// the change is not sent out again.
        /// </summary>
        public void ProcessModifiedBlockEvent(BlockInfo blockInfo)
        {
            Vector2i chunkPos = new Vector2i(blockInfo.chunkX, blockInfo.chunkZ);
            if (!_map.IsChunkPresent(chunkPos))
                return;
            Vector3i posGlobal = Chunk.ToWorldPosition(chunkPos, new Vector3i((int)blockInfo.x, (int)blockInfo.y, (int)blockInfo.z));

            BlockData blockDataSource = _map.GetBlockData(posGlobal.X, posGlobal.Y, posGlobal.Z);
            Block sourceBlock = _map.GetBlock(blockDataSource.Id);
            if (blockInfo.blockType != (int)BlockIds.Air)
            {
                // A door or trapdoor event whose data has the OPEN_CLOSE bits set is ignored
                // entirely.
                if ((blockInfo.blockType == (int)BlockIds.Door || blockInfo.blockType == (int)BlockIds.TrapDoor))
                {
                    if ((blockInfo.BlockData & (int)BlockStates.OPEN_CLOSE) == (int)BlockStates.OPEN_CLOSE)
                        return;
                }

                // An event that matches the stored id and metadata is dropped, so repeated events
                // do not trigger light and mesh rebuilds.
                if (blockDataSource.Id == blockInfo.blockType && blockDataSource.Metadata == blockInfo.BlockData)
                    return;

                // A block that cannot be replaced is broken first, so its own break logic runs
                // before it is overwritten; like the put below, the break is not sent back out.
                if (sourceBlock != null && !sourceBlock.Material.Replaceable)
                    sourceBlock.BreakBlock(_map, this, posGlobal, null, false);

                PutBlock(blockInfo.blockType, blockInfo.BlockData, posGlobal, false);
            }
            else
            {
                if (sourceBlock != null)
                    sourceBlock.BreakBlock(_map, this, posGlobal, null, false);
            }
        }

        public void PutBlock(byte blockId, byte metaData, Vector3i pos, bool sendEvent = true)
        {
            // The light values passed here are placeholders; the old cell's light replaces them
            // below.
            BlockData blockDataToBuild = _blockDataFactory.CreateBlockData(blockId, metaData, 
                1, 1);

            // Air is never placed through this method; clearing a cell goes through RemoveBlock.
            if (blockDataToBuild.Id == (byte)BlockIds.Air)
            {
                return;
            }

            BlockData oldBlockData = _map.GetBlockData(pos.X, pos.Y, pos.Z);
            if (oldBlockData.IsIndestructible)
                return;

            // Identical data is skipped only for remote puts, so a local put of the same block is
            // still forwarded and rebuilt.
            if (oldBlockData.Id == blockDataToBuild.Id && blockDataToBuild.Metadata == oldBlockData.Metadata && !sendEvent)
                return;

            // Keeping the previous light lets the queued UpdateLight compare the stored value with
            // a fresh calculation and only spread what changed.
            blockDataToBuild.BlockLight = oldBlockData.BlockLight;
            blockDataToBuild.SkyLight = oldBlockData.SkyLight;

            Vector2i chunkPos = Chunk.ToChunkPosition(pos);
            Vector3i chunkPos3 = Chunk.ToLocalPosition(pos);

            if (sendEvent == true)
            {

                // The action is forwarded before the chunk check, so it is sent even when the
                // chunk is not loaded locally.
                _processActionService.PutBlockAction(chunkPos3, chunkPos, blockDataToBuild.Id,  blockDataToBuild.Metadata);
            }
            IChunk chunk = _map.GetChunkInstance(chunkPos);
            // With no usable chunk the local write, the rebuild task and the DependentPut call at
            // the end are all skipped.
            if (chunk == null || chunk.IsDisposed)
                return;

            chunk.SetBlockData(blockDataToBuild, chunkPos3);
            if (sendEvent)
                NotifyBlockChange(pos);
            // The task runs later, on the thread controller, so it first checks that the captured
            // chunk has not been disposed in the meantime.
            _threadController.AddTask(() =>
            {
                if (chunk.IsDisposed)
                    return;

                _lightCalculationService.UpdateLight(LightType.Block, pos.X, pos.Y, pos.Z);
                // The height map holds, per column, one above the topmost covering block. For
                // example, old height 64 and an opaque block placed at y 70 make it 71, and sky
                // light is recalculated for y 70 down to 64 because those cells are now shaded.
                short height = chunk.HeightMap[chunkPos3.X][chunkPos3.Z];

                // Check if block is not transparent and has covered 
                if (!blockDataToBuild.IsTransparent && height <= pos.Y)
                {
                    // update heightmap for chunk
                    chunk.HeightMap[chunkPos3.X][chunkPos3.Z] = (short) (pos.Y + 1);

                    // update chunklet HasBlockOnHeightMap flag
                    UpdateHasBlockOnHeightMapFlag(chunk);

                    for (int y = pos.Y; y >= height; y--)
                        _lightCalculationService.UpdateLight(LightType.Sky, pos.X, y, pos.Z);

                    // if it is on a margin, dirty the near chunk.
                    if (height%16 == 0)
                        _map.GetChunkletData(Chunklet.ToChunkletPosition(pos.X, height - 1, pos.Z)).SetLightDirty();
                }
                else
                    _lightCalculationService.UpdateLight(LightType.Sky, pos.X, pos.Y, pos.Z);

                // Rebuild near blocks.

                IChunklet chunklet = _map.GetChunkletData(Chunklet.ToChunkletPosition(pos));
                // The block's own chunklet comes first, and each neighbour's chunklet is added
                // only once. A chunklet shared by several neighbours is therefore rebuilt a single
                // time.
                List<Vector3i> chunklets = new List<Vector3i> {chunklet.Position};

                for (int direction = 0, dirAmount = Vector3i.Directions.Length; direction < dirAmount; direction++)
                {
                    Vector3i tempPos = pos + Vector3i.Directions[direction];
                    Vector3i tempChunklet = Chunklet.ToChunkletPosition(tempPos);
                    if (!chunklets.Contains(tempChunklet))
                    {
                        chunklets.Add(tempChunklet);
                    }
                    BlockData managedData = _map.GetBlockData(tempPos.X, tempPos.Y, tempPos.Z);
                    // Void and empty neighbours need no update; every other neighbour gets the
                    // DamageToUpdate flag and is written back through SetBlockLite.
                    if (managedData.Id == (byte) BlockIds.Void || managedData.IsEmpty)
                        continue;
                    managedData.Data |= BlockFlags.DamageToUpdate;
                    _map.SetBlockLite(managedData, tempPos);
                }

                for (int i = 0; i < chunklets.Count; i++)
                {
                    chunklet = _map.GetChunkletData(chunklets[i]);
                    // Stub or disposed chunklets are skipped. Local edits get priority and an
                    // immediate build check so the player sees them at once; remote edits are only
                    // marked dirty.
                    if (chunklet.IsStub || chunklet.IsDisposed)
                        continue;
                    if (sendEvent == true)
                    {
                        chunklet.SetPriorityDirty();
                        chunklet.CheckChunkletToBuild();
                    }
                    else
                    {
                        chunklet.SetDirty();
                    }
                }
            }, Priority.High, TaskType.RebuildMap, sendEvent);

            // The placed block type's DependentPut hook receives this service, the metadata and
            // the position after the rebuild task has been queued.
            _map.GetBlock(blockId).DependentPut(this, metaData, pos);
        }

        public void RemoveBlock(Vector3i pos, bool sendEvent = true)
        {
            BlockData data = _map.GetBlockData(pos.X, pos.Y, pos.Z);
            // Indestructible cells and cells that are already empty are left alone, and nothing is
            // forwarded for them.
            if (data.IsIndestructible || data.IsEmpty)
                return;

            Logger.Log(Logger.LogComponents.Blocks, "Removing block in chunklet: " + Chunklet.ToChunkletPosition(pos) +
                                                    " pos: " + Chunklet.ToLocalPosition(pos));

            // The Air block keeps the removed block's sky and block light, so relighting starts
            // from the previous values.
            BlockData blockData = _blockDataFactory.CreateBlockData((byte)BlockIds.Air, 0, data.SkyLight, data.BlockLight);

            Vector2i chunkPos = Chunk.ToChunkPosition(pos);
            Vector3i chunkPos3 = Chunk.ToLocalPosition(pos);

            if (sendEvent == true)
            {
                _processActionService.PutBlockAction(chunkPos3, chunkPos, (byte) BlockIds.Air, 0);
            }

            IChunk chunk = _map.GetChunkInstance(chunkPos);
            if (chunk == null || chunk.IsDisposed)
                return;

            chunk.SetBlockData(blockData, chunkPos3);
            if (sendEvent)
                NotifyBlockChange(pos);
            _threadController.AddTask(() =>
            {
                _lightCalculationService.UpdateLight(LightType.Block, pos.X, pos.Y, pos.Z);
                short height = chunk.HeightMap[chunkPos3.X][chunkPos3.Z];

                // The removed block was the top of its column. The scan below finds the next
                // non-transparent block and sets the height just above it. For example, removing
                // the top at 70 with the next opaque block at 64 gives height 65 and relights y 70
                // to 65. If no such block is found, the height keeps its value and the sky loop
                // does not run.
                if (height == pos.Y + 1)
                {
                    for (int y = pos.Y; y >= 0; y--)
                    {
                        BlockData data1 = _map.GetBlockData(pos.X, y, pos.Z);
                        if (!data1.IsTransparent)
                        {
                            chunk.HeightMap[chunkPos3.X][chunkPos3.Z] = (short) ++y;

                            // update chunklet HasBlockOnHeightMap flag
                            UpdateHasBlockOnHeightMapFlag(chunk);
                            break;
                        }
                    }
                    height = chunk.HeightMap[chunkPos3.X][chunkPos3.Z];

                    for (int y = pos.Y; y >= height; y--)
                        _lightCalculationService.UpdateLight(LightType.Sky, pos.X, y, pos.Z);

                    // if it is on a margin, dirty the near chunk.
                    if (height%16 == 0)
                        _map.GetChunkletData(Chunklet.ToChunkletPosition(pos.X, height - 1, pos.Z)).SetLightDirty();
                }
                else
                    _lightCalculationService.UpdateLight(LightType.Sky, pos.X, pos.Y, pos.Z);

                // Rebuild near blocks.
                IChunklet chunklet = _map.GetChunkletData(Chunklet.ToChunkletPosition(pos));
                List<Vector3i> chunklets = new List<Vector3i> {chunklet.Position};

                // Neighbour flagging and chunklet collection follow the same rules as in PutBlock.
                for (int direction = 0, dirAmount = Vector3i.Directions.Length; direction < dirAmount; direction++)
                {
                    Vector3i tempPos = pos + Vector3i.Directions[direction];
                    BlockData managedData = _map.GetBlockData(tempPos.X, tempPos.Y, tempPos.Z);
                    if (managedData.Id != (byte) BlockIds.Void && !managedData.IsEmpty)
                    {
                        managedData.Data |= BlockFlags.DamageToUpdate;
                        _map.SetBlockLite(managedData, tempPos);
                    }
                    Vector3i tempChunklet = Chunklet.ToChunkletPosition(tempPos);
                    if (!chunklets.Contains(tempChunklet))
                    {
                        chunklets.Add(tempChunklet);
                    }
                }

                for (int i = 0; i < chunklets.Count; i++)
                {
                    chunklet = _map.GetChunkletData(chunklets[i]);
                    if (chunklet.IsStub || chunklet.IsDisposed)
                        continue;
                    if (sendEvent == true)
                    {
                        chunklet.SetPriorityDirty();
                        chunklet.CheckChunkletToBuild();
                    }
                    else
                    {
                        chunklet.SetDirty();
                    }
                }
            }, Priority.High, TaskType.RebuildMap,sendEvent);
        }

        /// <summary>
        /// Drops the action service and reports no further releasables. After this,
        /// ApplyItemToBlock and any put or remove with sendEvent true would reach a null field, so
        /// they must not run.
        /// </summary>
        public IList<IReleasable> Release()
        {
            _processActionService = null;

            return null;
        }

        /// <summary>
        /// Only local edits reach this method. Each existing neighbour block type is told the
        /// changed position and the direction from that position to itself.
        /// </summary>
        private void NotifyBlockChange(Vector3i position)
        {
            for (int direction = 0, dirAmount = Vector3i.Directions.Length; direction < dirAmount; direction++)
            {
                Vector3i tempPos = position + Vector3i.Directions[direction];
                Block block = _map.GetBlock(tempPos.X, tempPos.Y, tempPos.Z);
                if (block != null)
                    block.OnNeighborBlockChange(this, _map, position, Vector3i.Directions[direction]);
            }
        }

        /// <summary>
        /// Recomputes the flags for the whole chunk on every column change. All chunklet flags are
        /// reset, then for each of the 16 by 16 columns the chunklet holding the highest non-empty
        /// block is marked. The shift by 4 divides by 16, so y 70 marks chunklet 4.
        /// </summary>
        private void UpdateHasBlockOnHeightMapFlag(IChunk chunk)
        {
            if (chunk.IsDisposed == true)
                return;

            chunk.ResetHasBlockOnHeightMapFlagOnChunklets();

            for (int x = 0; x < 16; x++)
                for (int z = 0; z < 16; z++)
                {
                    int y = chunk.HighestNonEmptyBlockPositionY(x, z) >> 4;
                    chunk.Chunklets[y].HasBlockOnHeightMap = true;
                }
        }
    }
}
