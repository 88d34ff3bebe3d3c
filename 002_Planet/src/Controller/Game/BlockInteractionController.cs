/*
 * Turns touch input into block actions: highlighting the block under the finger, timed digging and
 * breaking, using or opening blocks, and placing the held item. Each entry point turns a screen
 * point into a world ray through the player controller and asks the ray-box collision service for
 * block coordinates. DigStart records the targeted block and its break time; TryRemoveBlock later
 * breaks only if enough time has passed and the same block is still under the ray. Spawn chunks
 * and chunks rented by other players refuse changes, and events report dig start, selection, dig
 * finish and opening of a block.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Input;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using Planet.Service.Map;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Game;
using Uniject.Impl;
using UnityEngine;
using Logger = Planet.Tools.Logger;
using Planet.Controller.SFX;
using Planet.Controller.Audio;
using Uniject;

namespace Planet.Controller.Game
{
    public class BlockInteractionController : Uniject.Interface.IReleasable, IBlockInteractionController
    {
        /// <summary>
        /// When the held item has this id, raycasts get the flag and DigStart refuses to dig.
        /// </summary>
        private const short EmptyBucketId = 325;
        private readonly IBlockDataFactory _blockDataFactory;
        private IProcessActionService _processActionService;
        private readonly IThreadController _threadController;
        private readonly IBlockSet _blockSet;
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IMap _map;
        private readonly IPlayerController _playerController;
        private readonly IRayBoxCollisionService _rayBoxCollisionService;
        private readonly IBlockInteractionView _view;
        /// <summary>
        /// Dig time from the current tool, divided by 3 in the player's own rented chunk with time
        /// left; DigStop sets it to 0.
        /// </summary>
        private float _breakTime;
        /// <summary>
        /// Block where the current dig began; TryRemoveBlock only breaks when the ray still hits
        /// this block.
        /// </summary>
        private Vector3i? _digStartedBlockPosition;
        /// <summary>
        /// While non-null, DigStart does not record a dig block and HighlightBlock does nothing.
        /// </summary>
        private IEntity _target;
        private readonly IBlockSfxController _blockSfxController;
        private readonly IEnvironmentController _environmentController;
        private readonly IAudioController _audioController;
        /// <summary>
        /// Current and previous highlighted blocks, compared to tell listeners whether the
        /// selection stayed on the same block.
        /// </summary>
        private Vector3i _selectedBlockPosition;
        private Vector3i _oldBlockPosition;

        public BlockInteractionController(IBlockInteractionView view, IMap map, IPlayerController playerController,
            IRayBoxCollisionService rayBoxCollisionService, IBlocksProcessService blocksProcessService, 
            IBlockSet blockSet, IBlockDataFactory blockDataFactory, IProcessActionService processActionService, 
            IBlockSfxController blockSfxController, IThreadController threadController, IEnvironmentController environmentController, IAudioController audioController)
        {
            _environmentController = environmentController;
            _audioController = audioController;
            _blockDataFactory = blockDataFactory;
            _processActionService = processActionService;
            _threadController = threadController;
            _blockSet = blockSet;
            _blocksProcessService = blocksProcessService;
            _view = view;
            _map = map;
            _playerController = playerController;
            _rayBoxCollisionService = rayBoxCollisionService;
            _blockSfxController = blockSfxController;

            _playerController.HitTargetBlock += PlayerControllerOnHitTargetBlock;
            _playerController.HealthChanged += PlayerControllerOnHealthChanged;
        }

        public event Action DigStarted;
        public event Action<bool> Selected;
        public event Action<float> DigFinished;
        public event Action<Block, Vector3i> OpenEntity;

        /// <summary>
        /// Highlighting is removed once health reaches 0 or below.
        /// </summary>
        private void PlayerControllerOnHealthChanged(int health)
        {
            if(health <=0)
            {
                _view.HideBlockHighlighting();
            }
        }

        private void PlayerControllerOnHitTargetBlock()
        {
            _blockSfxController.ItemOnHitTargetBlock(_playerController.EyePosition);
        }

        /// <summary>
        /// If nothing is hit or the special bucket is held, the highlight is hidden and nothing
        /// else happens, so DigStarted is not raised. For a stub block _breakTime keeps its
        /// previous value.
        /// </summary>
        public void DigStart(Vector2 fingerPosition)
        {
            if (!_playerController.IsAlive)
            {
                return;
            }

            var worldRay = _playerController.ScreenPointToRay(fingerPosition);

            _blockSfxController.DigStart(worldRay);

            var isBucketWithWater = _playerController.CurrentItem != null && _playerController.CurrentItem.Item.Id == EmptyBucketId;
            var blockCoord = _rayBoxCollisionService.Raycast(true, worldRay, isBucketWithWater);

            if (!blockCoord.HasValue || isBucketWithWater)
            {
                _view.HideBlockHighlighting();
                return;
            }

            var blockData = _map.GetBlockData(blockCoord.Value.X, blockCoord.Value.Y, blockCoord.Value.Z);

            if (!blockData.IsStub)
            {
                _breakTime = _playerController.GetCurrentToolDigTime(_blockSet[blockData.Id]);
                IChunk chunk = _map.GetChunk(Chunk.ToChunkPosition(blockCoord.Value));

                // Example: a tool dig time of 1.5 becomes 0.5 when the player rents this chunk and
                // the rent has time left.
                if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer && chunk.RentLeftTime > 0)
                {
                    _breakTime /= 3;
                }
            }

            // Hold start is reported and the dig animation started before listeners hear
            // DigStarted.
            _processActionService.HandAction(ActionType.HoldStart, 0);
            _playerController.DigStart(false);

            OnDigStarted();

            // The highlight is given the break time, and the block is recorded for TryRemoveBlock.
            if (_target == null)
            {
                _digStartedBlockPosition = blockCoord;
                _view.HighlightBlock(blockCoord.Value, _breakTime, true);
            }
        }

        private void OnDigStarted()
        {
            if (DigStarted != null)
            {
                DigStarted();
            }
        }

        /// <summary>
        /// Queued as a critical task for the thread controller's main thread, so the reset and view
        /// calls run there whichever thread calls DigStop.
        /// </summary>
        public void DigStop()
        {
            _threadController.AddTask(() =>
            {
                _blockSfxController.DigStop();
                _breakTime = 0;
                _target = null;
                _view.HideBlockHighlighting();
                _playerController.DigStop();
            }, Enums.Thread.Priority.MainThread, Enums.Thread.TaskType.Critical, true);
        }

        /// <summary>
        /// Needs at least one whole break time: started at 10.0 with delay 0.2, now 11.5 and break
        /// time 1.2 gives 1.3/1.2, truncated to 1, so it proceeds. With only 1.0 elapsed it gives 0
        /// and fails.
        /// </summary>
        public ProcessBlockResult TryRemoveBlock(Vector2 fingerPosition, DigEventArgs digEventArgs)
        {
            var digDurationTime = (int)((Time.time - digEventArgs.TimeDigStart - digEventArgs.DigTimeDelay)/_breakTime);

            if (digDurationTime <= 0)
            {
                return ProcessBlockResult.Failed;
            }

            // Highlight is hidden and DigFinished raised before the block checks, so both happen
            // even if a later check fails.
            _view.HideBlockHighlighting();
            OnDigFinished(Time.time);

            var worldRay = _playerController.ScreenPointToRay(fingerPosition);
            var blockCoord = _rayBoxCollisionService.Raycast(true, worldRay, false);

            // Fails when the ray now hits a different block from the one the dig started on.
            if (!blockCoord.HasValue || !_digStartedBlockPosition.HasValue
                || _digStartedBlockPosition != blockCoord)
            {
                return ProcessBlockResult.Failed;
            }

            var blockPos = blockCoord.Value;
            var blockData = _map.GetBlockData(blockPos.X, blockPos.Y, blockPos.Z);
            var block = _blockSet[blockData.Id];
            var chunk = _map.GetChunk(Chunk.ToChunkPosition(blockPos));

            if(chunk.IsSpawnChunk)
            {
                return ProcessBlockResult.SpawnZone;
            }

            // A nonzero renter that is not this player blocks breaking.
            if (chunk.RenterId != 0 && chunk.RenterId != _playerController.Id)
            {
                return ProcessBlockResult.RentedChunk;
            }

            // A missing or unbreakable block still ends in Success without changing the map.
            if (block != null && block.IsBlockBreakable)
            {
                // A second raycast only picks the light for the particles: transparent blocks use
                // their own cell, others the cell this ray returns, and brightness stays 1 if it
                // hits nothing.
                var alphaBlockCoord = _rayBoxCollisionService.Raycast(false, worldRay, false);
                block.BreakBlock(_map, _blocksProcessService, blockPos);
                _playerController.DigFinished();

                var particlesLight = 1f;
                if (alphaBlockCoord.HasValue)
                {
                    particlesLight = _environmentController.GetBlockIllumination(block.IsTransparent
                        ? blockPos
                        : alphaBlockCoord.Value);
                }

                Logger.Log(Logger.LogComponents.Blocks, "DigDirection: " + worldRay + "; alphaBlockCoord: " + alphaBlockCoord + "; particlesLight: " + particlesLight);
                // Particles start at the block's Unity position plus its block-specific centre
                // offset.
                _blockSfxController.ShowCrashParticles(Vector3i.Map2UnityPosition(blockPos) + block.GetCenterOffset(blockData.Metadata, _map, blockPos), block, blockData.Metadata, particlesLight);
            }

            return ProcessBlockResult.Success;
        }

        /// <summary>
        /// Selected gets true when the newly highlighted block equals the previous one, e.g.
        /// selecting A twice gives true. When nothing is highlighted the positions are unchanged,
        /// so the last comparison is sent again.
        /// </summary>
        public void HighlightBlock(bool state, Vector2 fingerPosition)
        {
            if (_target != null)
            {
                return;
            }

            var worldRay = _playerController.ScreenPointToRay(fingerPosition);
            var isBucketWithWater = _playerController.CurrentItem != null && _playerController.CurrentItem.Item.Id == EmptyBucketId;
            var blockCoord = _rayBoxCollisionService.Raycast(true, worldRay, isBucketWithWater);

            _blockSfxController.Select(state, worldRay);

            if (state && blockCoord.HasValue)
            {
                _view.HighlightBlock(blockCoord.Value, 1f, false);
                _oldBlockPosition = _selectedBlockPosition;
                _selectedBlockPosition = blockCoord.Value;
            }
            else
            {
                _view.HideBlockHighlighting();
            }

            OnSelected(_oldBlockPosition == _selectedBlockPosition);
        }

        private void OnSelected(bool areEqualsPosition)
        {
            if (Selected != null)
            {
                Selected(areEqualsPosition);
            }
        }

        /// <summary>
        /// Tries to use or open the target block first; if that works nothing is placed and Failed
        /// is returned. Otherwise the held item is placed, and with no held item the result is
        /// Success.
        /// </summary>
        public ProcessBlockResult Build(Vector2 fingerPosition)
        {
            var worldRay = _playerController.ScreenPointToRay(fingerPosition);

            // The build animation plays before any check, so it plays even when nothing changes.
            _playerController.BuildAnimation(true);

            var processUseBlockResult = PerformActionOnBlock(worldRay);

            if (processUseBlockResult == ProcessUseBlockResult.RentChunk)
            {
                return ProcessBlockResult.RentedChunk;
            }

            if (processUseBlockResult == ProcessUseBlockResult.Success)
            {
                return ProcessBlockResult.Failed;
            }

            if (_playerController.CurrentItem != null)
            {
                var isBucketWithWater = _playerController.CurrentItem.Item.Id == EmptyBucketId;
                // The side hit is where the item goes and the centre hit is the block it is placed
                // against.
                var hittedBlockSide = _rayBoxCollisionService.Raycast(false, worldRay, isBucketWithWater);
                var hittedBlockCenter = _rayBoxCollisionService.Raycast(true, worldRay, isBucketWithWater);

                if (!hittedBlockSide.HasValue || !hittedBlockCenter.HasValue)
                {
                    return ProcessBlockResult.Failed;
                }

                var cardinalDirection = _rayBoxCollisionService.GetBlockSide(worldRay);
                var currentBlockPosition = hittedBlockSide.Value;
                var newBlockPosition = hittedBlockCenter.Value;
                var currentBlock = _blockSet[_playerController.CurrentItem.Item.BlockId];
                var blockWhichWasActivated = _map.GetBlock(newBlockPosition.X, newBlockPosition.Y, newBlockPosition.Z);

                if(blockWhichWasActivated == null)
                {
                    return ProcessBlockResult.Failed;
                }

                // A replaceable block is itself the target cell: the item goes into its place,
                // with the block below as support and the top face as the side.
                if (blockWhichWasActivated.Material.Replaceable)
                {
                    currentBlockPosition = newBlockPosition;
                    newBlockPosition += Vector3i.Down;
                    cardinalDirection = CardinalDirections.Top;
                }

                // Placement at or above the chunk height is refused.
                if(currentBlockPosition.Y >= Chunk.SIZE_Y)
                {
                    return ProcessBlockResult.Failed;
                }

                IChunk chunk = _map.GetChunk(Chunk.ToChunkPosition(currentBlockPosition));

                if(chunk.IsSpawnChunk)
                {
                    return ProcessBlockResult.SpawnZone;
                }

                if(chunk.RentStatus == ChunkRentStatus.RentedByOtherPlayer)
                {
                    return ProcessBlockResult.RentedChunk;
                }

                // UseItem does the actual placement; false means nothing was placed.
                if (!_playerController.CurrentItem.UseItem(currentBlock, cardinalDirection, newBlockPosition, 
                    currentBlockPosition, _map, _blockDataFactory, _playerController, _blocksProcessService, _blockSet))
                {
                    return ProcessBlockResult.Failed;
                }

                // Placement in the player's own rented chunk is reported separately from plain
                // Success.
                if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
                {
                    return ProcessBlockResult.SuccessInMyChunk;
                }
            }

            return ProcessBlockResult.Success;
        }

        /// <summary>
        /// Receives Time.time from TryRemoveBlock. The handler is copied first so an unsubscribe
        /// between the check and the call cannot leave it null.
        /// </summary>
        protected virtual void OnDigFinished(float elapsedTime)
        {
            Action<float> handler = DigFinished;

            if (handler != null)
            {
                handler(elapsedTime);
            }
        }

        /// <summary>
        /// Uses the block under the ray unless the player's bounding box overlaps its collision
        /// box. Interactive blocks are activated through the block; blocks that can be opened raise
        /// OpenEntity. Either counts as Success.
        /// </summary>
        private ProcessUseBlockResult PerformActionOnBlock(Ray worldRay)
        {
            var isActivated = false;
            var hittedBlockCenter = _rayBoxCollisionService.Raycast(true, worldRay, false);

            if (hittedBlockCenter.HasValue)
            {
                var chunk = _map.GetChunk(Chunk.ToChunkPosition(hittedBlockCenter.Value));
                var blockData = chunk.GetBlockData(Chunk.ToLocalPosition(hittedBlockCenter.Value));
                var currentBlock = _blockSet[blockData.Id];

                if(currentBlock != null && !_playerController.BoundingBoxIntersectWith
                    (currentBlock.GetCollisionBoundingBox(blockData, hittedBlockCenter.Value, _map)))
                {
                    if (currentBlock.IsInteractive)
                    {
                        if (blockData.IsDoor)
                        {
                            // Bit 0x4 of the door's data picks the open sound; the sound is chosen
                            // before the rent check below.
                            if ((blockData.Data & 0x4) > 0)
                            {
                                _audioController.PlayDoorOpen();
                            }
                            else
                            {
                                _audioController.PlayDoorClose();
                            }
                        }

                        if (chunk.RenterId != 0 && chunk.RenterId != _playerController.Id)
                        {
                            return ProcessUseBlockResult.RentChunk;
                        }

                        // The position returned by OnBlockActivated, not the hit position, is sent
                        // to the process action service as local and chunk coordinates.
                        var activatedPosition = currentBlock.OnBlockActivated(_map, _blocksProcessService,
                            hittedBlockCenter.Value, blockData);
                        isActivated = activatedPosition.HasValue;

                        if (isActivated)
                        {
                            _processActionService.UseBlockAction(Chunk.ToLocalPosition(activatedPosition.Value), Chunk.ToChunkPosition(activatedPosition.Value));
                        }
                    }
                    else if (currentBlock.CanBeOpen)
                    {
                        isActivated = true;
                        OnOpenEntity(currentBlock, hittedBlockCenter.Value);
                    }
                }
            }

            return isActivated ? ProcessUseBlockResult.Success : ProcessUseBlockResult.Failed;
        }

        private void OnOpenEntity(Block block, Vector3i position)
        {
            if(OpenEntity != null)
            {
                OpenEntity(block, position);
            }
        }

        /// <summary>
        /// Drops the process action service reference and returns null.
        /// </summary>
        public IList<Uniject.Interface.IReleasable> Release()
        {
            _processActionService = null;
            return null;
        }
    }
}
