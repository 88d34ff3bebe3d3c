/*
 * Runs the survival variant of a map session on top of GameProcessController. It wires HUD,
 * player, map and server-event callbacks, turns player input into ProcessActionService requests,
 * and applies server replies to the player, the inventory and the HUD. Subscribe attaches the
 * handlers and Release detaches the same set; EnterPortalNotify is attached separately once the
 * HUD is ready. Shared state includes the open tile entity, a pending-open flag and the hand slot
 * saved at join, which HUDControllerOnReady applies later. The death, suicide, portal and
 * spawn-zone flows close the HUD and disable input, then restore them later, mostly from callbacks
 * that unsubscribe themselves.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Account;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Game.HUD;
using Planet.Controller.Game.Survival;
using Planet.Controller.Map;
using Planet.Controller.Network;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.Audio;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.MediaShare;
using Planet.Service.Map;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.Survival;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Entity;
using Planet.View.Shared.ToolButton;
using protocol;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.Controller.Game
{
    /// <summary>
    /// Adds health, fall damage, armor, crafting, containers, item pickup, PvP hits, death and
    /// respawn, portals and the spawn-zone direction arrow to the shared game process.
    /// </summary>
    public class SurvivalGameProcessController : GameProcessController
    {
        /// <summary>
        /// The base HUD controller cast to its survival interface, so the survival-only HUD calls
        /// and events are reachable.
        /// </summary>
        private readonly ISurvivalHUDController _hudController;
        private readonly IViewControllerFactory _viewControllerFactory;
        private readonly IEntityInteractionService _entityInteractionService;
        private readonly IDamageSpriteController _damageSpriteController;
        private readonly ITileEntityFactory _tileEntityFactory;
        private readonly ICraftRecipesService _craftRecipesService;
        /// <summary>
        /// Created lazily by DieWindowController on first death; not readonly for that reason.
        /// </summary>
        private IDieWindowController _dieWindowController;
        private readonly ITimeController _timeController;
        /// <summary>
        /// Not readonly because Release hands the service to the caller and then sets this field to
        /// null.
        /// </summary>
        private IPortalActivationService _portalActivationService;
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        /// <summary>
        /// Hand slot taken from the join reply and held until HUDControllerOnReady applies it to
        /// the player.
        /// </summary>
        private int _playerInfoHandSlot;

        public SurvivalGameProcessController(IProcessEventService processEventService, IProcessActionService processActionService, IEntityPoolService survivalEntityPoolService, IEnvironmentController environmentController,
            IMapController mapController, IProgressBarController progressBarController, IUserInputService userInputService, ISetupProtocolSettings protocolSettings,
            IBlockInteractionController blockInteractionController, ITeleportService teleportService, IConnectionService connectionService, IPlayerController playerController,
            IHUDController hudController, IWindowsService windowsService, IOptionsService optionsService, IBlocksProcessService blocksProcessService, Model.Map.IMap map,
            IMainMenuController mainMenuController, IAccount account, IAudioListenerService audioListenerService, IModalViewStack modalViewStack, IViewStack viewStack,
            ISpinnerController spinnerController, IThreadController threadController, IViewControllerFactory viewControllerFactory, IItemStackFactory itemStackFactory,
            IEntityInteractionService entityInteractionService, ITimeController timeController, IPortalActivationService portalActivationService, IDamageSpriteController damageSpriteController,
            IMediaShareService mediaShareService, ITileEntityFactory tileEntityFactory, ICraftRecipesService craftRecipesService, IFacebookService facebookService, IParticleGeneratorService particleGeneratorService, IAtlasResources atlasResources,
            IAccountController accountController, IFlowingService flowingService, IFactory<IDirectionArrowController> directionArrowControllerFactory) :
            base(processEventService, processActionService, survivalEntityPoolService, environmentController, mapController, progressBarController, userInputService, protocolSettings, blockInteractionController, teleportService, connectionService, playerController, hudController, windowsService, optionsService, blocksProcessService, map, mainMenuController, account, audioListenerService, modalViewStack, viewStack, spinnerController, threadController, mediaShareService, facebookService, itemStackFactory,
                particleGeneratorService, atlasResources, accountController, flowingService, directionArrowControllerFactory)
        {
            // The cast throws InvalidCastException if the injected HUD controller does not
            // implement ISurvivalHUDController.
            _hudController = (ISurvivalHUDController)hudController;
            // DropItem is attached here rather than in Subscribe, so Release does not detach it.
            _hudController.DropItem += HUDControllerOnDropItem;
            _survivalEntityPoolService = (ISurvivalEntityPoolService)survivalEntityPoolService;
            _viewControllerFactory = viewControllerFactory;
            _entityInteractionService = entityInteractionService;
            _timeController = timeController;
            _portalActivationService = portalActivationService;
            _damageSpriteController = damageSpriteController;
            _tileEntityFactory = tileEntityFactory;
            _craftRecipesService = craftRecipesService;
            _survivalEntityPoolService = (ISurvivalEntityPoolService)survivalEntityPoolService;
            // Survival sessions start with fly mode turned off.
            PlayerController.FlyModeSet(false);
        }

        #region HUD
        
        private void HUDControllerOnDropItem(ItemStack itemStack, int slot)
        {
            // The drop request carries the hotbar slot, the full stack size and the item id, so
            // the whole stack in that slot is dropped.
            ProcessActionService.DropItemAction(slot, itemStack.StackSize, itemStack.Item.Id);
        }

        protected override void HUDControllerOnReady()
        {
            // Portal notifications are attached only once the HUD exists; Release detaches them.
            EnvironmentController.EnterPortalNotify += EnvironmentControllerOnEnterPortalNotify;
            base.HUDControllerOnReady();
            // A player who joins already dead goes straight into the death flow and skips armor
            // and hand-slot setup.
            if (PlayerController.Health <= 0)
            {
                PlayerDie();
            }
            else
            {
                _hudController.SetArmor(PlayerController.InventoryController.TotalArmorValue);
                // Applies the slot saved in ProcessEventServiceOnJoinMapSucceeded, which runs
                // before the HUD is ready.
                PlayerController.CurrentItemSlot = _playerInfoHandSlot;
                _hudController.UpdateHotBar(PlayerController.CurrentItemSlot);
            }
        }

        private void RemotePortalActivationServiceOnRemotePortalIsDisabledMessageClosed()
        {
            // Restores the HUD and input that EnvironmentControllerOnEnterPortalNotify turned off
            // before activating the portal.
            _hudController.Show();
            UserInputService.Enable();
        }

        private void PlayerControllerOnHealthChanged(int value)
        {
            _hudController.SetHealth(value);
        }
        #endregion

        #region PlayerController
        // Death
        private IDieWindowController DieWindowController
        {
            // Created on first access and reused afterwards, so every death shows the same window
            // instance.
            get { return _dieWindowController ?? (_dieWindowController = _viewControllerFactory.CreateDieWindowController()); }
        }
        /// <summary>
        /// Handles a landing. Falls up to SafeHeightToFall are ignored. Longer falls snap the
        /// player to the bottom centre of the bounding box, and outside water they apply damage and
        /// report the fall.
        /// </summary>
        private void PlayerControllerOnEntityFalling(int fallDistance)
        {
            Logger.Log(Logger.LogComponents.Player, new[] { "PlayerControllerOnEntityFalling: " + fallDistance });
            // Set position to bounding box as needed by spec.
            if (fallDistance <= ProtocolSettings.SafeHeightToFall)
            {
                // Ignore.
                return;
            }
            // Puts the player at the bounding-box centre in x and z and at its lowest y, which is
            // the position sent with the fall.
            PlayerController.SetPosition(new Vector3(PlayerController.BoundingBox.Center.x, PlayerController.BoundingBox.MinY, PlayerController.BoundingBox.Center.z));
            if (!PlayerController.IsInWater)
            {
                // Fall in water has no damage.
                PlayerController.Damage(Mathf.CeilToInt(fallDistance - ProtocolSettings.SafeHeightToFall));
                // Yaw and pitch are multiplied by 0.01745329, reduced modulo 6.283186, then scaled
                // by 40.76433 and cast to a byte each for the fall message.
                float yawRad = PlayerController.HeadRotation.y * 0.01745329f % 6.283186f;
                float pitchRad = PlayerController.HeadRotation.x * 0.01745329f % 6.283186f;
                // The fall report carries the chunk, the local position of the bounding-box bottom
                // centre and the two byte angles; falls into water send none.
                ProcessActionService.FallAction(fallDistance, PlayerController.ChunkPosition, Chunk.ToPlayerLocalPosition(PlayerController.BoundingBox.Center.x, PlayerController.BoundingBox.MinY, PlayerController.BoundingBox.Center.z), (byte)(yawRad * 40.76433f), (byte)(pitchRad * 40.76433f));
            }
        }
        #endregion
        #region Base GameProcessController
        protected override string Type
        {
            // Type tag that the base controller uses for this mode.
            get { return "survival"; }
        }

        protected override void HUDControllerOnQuitMenuItemPressed()
        {
            // Leaving the map is refused while in battle; the HUD is shown again and a warning is
            // posted instead of the base quit flow.
            if (PlayerController.InBattle)
            {
                _hudController.Show();
                _hudController.AddSystemMessage(LangResources.ActionErrors.CantLeaveMapInBattle, SystemMessagesType.Warning);
            }
            else
            {
                base.HUDControllerOnQuitMenuItemPressed();
            }
        }

        protected override void MapControllerOnInitialBuildChunksCompleted()
        {
            // Once the first chunks are built, the armor display is refreshed and the current hand
            // slot is sent to the server.
            base.MapControllerOnInitialBuildChunksCompleted();
            _hudController.SetArmor(PlayerController.InventoryController.TotalArmorValue);
            InitializeCurrentItem(PlayerController.CurrentItemSlot);
        }

        // Movement
        protected override void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
        {
            // Movement is forwarded to the base only while the player is alive; the spawn-chunk
            // check below runs either way.
            if (PlayerController.Health > 0)
            {
                base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
            }

            Vector3i position = Vector3i.Unity2MapPosition(at);
            Vector2i chunkPosition = Chunk.ToChunkPosition(position);
            // Leaving a spawn chunk hides the direction arrow that points out of the spawn zone.
            if (Map.GetChunk(chunkPosition).IsSpawnChunk == false && DirectionArrowIsShown())
            {
                DirectionArrowController.Close();
            }
        }

        protected override void ProcessEventServiceOnJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            // The base handles the join first, then health and HUD are set from the server's
            // player info.
            base.ProcessEventServiceOnJoinMapSucceeded(playerInfo, tick);
            PlayerController.Health = playerInfo.health;
            _hudController.SetHealth(playerInfo.health);
            // Stored rather than applied, because the hotbar is updated in HUDControllerOnReady.
            _playerInfoHandSlot = playerInfo.hand_slot;
        }

        #endregion
        /// <summary>
        /// Each handler attached here is detached again in Release; PickUpDroppableItems is also
        /// registered on the time controller with a period argument of 10.
        /// </summary>
        protected override void Subscribe()
        {
            base.Subscribe();
            _survivalEntityPoolService.PlayerHit += SurvivalEntityPoolServiceOnPlayerHit;
            PlayerController.EntityFalling += PlayerControllerOnEntityFalling;
            PlayerController.HealthChanged += PlayerControllerOnHealthChanged;
            ProcessEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
            ProcessEventService.UpdatePlayerInfo += ProcessEventServiceOnUpdatePlayerInfo;
            _hudController.ArmorChanged += HudControllerOnArmorChanged;
            _hudController.ToolboxWindowClosed += HudControllerOnToolboxWindowClosed;
            _hudController.TileEntitySlotClicked += HudControllerOnTileEntitySlotClicked;
            _hudController.SuicidePlayer += HudControllerOnSuicidePlayer;
            BlockInteractionController.OpenEntity += BlockInteractionControllerOnOpenEntity;
            ProcessEventService.OpenBlockEntityFailed += ProcessEventServiceOnOpenBlockEntityFailed;
            ProcessEventService.BlockEntityOpened += ProcessEventServiceOnEntityOpened;
            ProcessEventService.ItemPickedUp += ProcessEventServiceOnItemPickedUp;
            ProcessEventService.ItemPickUpFailed += ProcessEventServiceOnItemPickUpFailed;
            ProcessEventService.CraftingSucceeded += ProcessEventServiceOnCraftingSucceeded;
            ProcessEventService.CraftingFailed += ProcessEventServiceOnCraftingFailed;
            ProcessEventService.BlockEntityUpdated += ProcessEventServiceOnBlockEntityUpdated;
            ProcessEventService.EntityClosed += ProcessEventServiceOnEntityClosed;
            ProcessEventService.LeaveMapFailed += ProcessEventServiceOnLeaveMapFailed;
            // Release must unsubscribe with the same 10, or the tick callback keeps running.
            _timeController.SubscribeToTicksCustom(PickUpDroppableItems, 10);
            _portalActivationService.RemotePortalIsDisabledMessageClosed += RemotePortalActivationServiceOnRemotePortalIsDisabledMessageClosed;
            MapController.DisposedChunk += MapControllerOnDisposedChunk;
            _craftRecipesService.CraftRecipe += CraftRecipesServiceOnCraftRecipe;
        }

        private void ProcessEventServiceOnCraftingFailed(ActionError actionError)
        {
            // Success and failure both refresh the craft window with true, so the window reflects
            // the server's state after every craft attempt.
            _hudController.UpdateCraftWindow(true);
        }

        private void CraftRecipesServiceOnCraftRecipe(int recipeId)
        {
            // Forwards the chosen recipe id to the server; the result comes back through
            // CraftingSucceeded or CraftingFailed.
            ProcessActionService.CraftItemAction(recipeId);
        }

        private void HudControllerOnSuicidePlayer()
        {
            // The HUD is closed and input disabled while the confirmation dialog is up.
            _hudController.Close();
            UserInputService.Disable();
            WindowsService.DialogWindowController.ShowSuicideDialog();
            // Attached after showing the dialog; the handler detaches itself on the first close.
            WindowsService.DialogWindowController.Closed += SuicideDialogWindowControllerOnClosed;
        }

        private void SuicideDialogWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            // Detaching first makes this a one-shot handler, so later uses of the shared dialog do
            // not reach it.
            WindowsService.DialogWindowController.Closed -= SuicideDialogWindowControllerOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // Confirming only sends the request; HUD and input stay off here, unlike the
                    // other buttons.
                    ProcessActionService.SuicideAction();
                    break;
                default:
                    _hudController.Show();
                    UserInputService.Enable();
                    break;
            }
            // Runs for every button after the branch.
            PlayerController.Enabled = true;
        }

        private void SurvivalEntityPoolServiceOnPlayerHit(string strikerName, Vector3 enemyPos)
        {
            // A zero enemy position suppresses the named-striker message, but the damage sprite
            // below is still shown.
            if (enemyPos.Equals(Vector3.zero) == false) _hudController.AddSystemMessage(string.Format(LangResources.Survival.HitPlayer, strikerName), SystemMessagesType.Error);
            // The sprite is placed from the player's position, its yaw and the striker's position.
            _damageSpriteController.Show(PlayerController.Position, PlayerController.PlayerDirectionYaw, enemyPos);
        }

        private void ProcessEventServiceOnLeaveMapFailed(ActionError actionError)
        {
            // The HUD is shown again for any failure; a message is added only for the battle
            // error.
            _hudController.Show();
            if (actionError == ActionError.CANT_LEAVE_MAP_IN_BATTLE)
            {
                _hudController.AddSystemMessage(LangResources.ActionErrors.CantLeaveMapInBattle, SystemMessagesType.Warning);
            }
        }

        protected override void TeleportServiceOnTeleportSucceeded(pMapPosition mapPosition)
        {
            base.TeleportServiceOnTeleportSucceeded(mapPosition);
            // Any successful teleport hides the spawn-zone direction arrow.
            DirectionArrowController.Close();
        }

        // Entity slots
        private void HudControllerOnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int index, bool toPlayerInventory, int targetSlot)
        {
            // Moving into the player inventory sends -1 as the target slot; otherwise the clicked
            // target slot is sent along with the container's chunk and block position, the source
            // index and the stack's item id and size.
            ProcessActionService.MoveInventoryItemAction(tileEntity.ChunkPosition, tileEntity.BlockPosition, index, itemStack.Item.Id, itemStack.StackSize, toPlayerInventory, toPlayerInventory ? -1 : targetSlot);
        }

        /// <summary>
        /// Container currently open on the server. It is set when the open succeeds, cleared when
        /// the server reports closing, and must be non-null when container updates arrive.
        /// </summary>
        private ITileEntity _activeTileEntity;
        protected virtual void ProcessEventServiceOnEntityClosed()
        {
            // Clearing this lets BlockInteractionControllerOnOpenEntity accept a new open request.
            _activeTileEntity = null;
        }
        private void HudControllerOnToolboxWindowClosed()
        {
            // Sends a close request only when a container is open; _activeTileEntity itself is
            // cleared later by ProcessEventServiceOnEntityClosed.
            if (_activeTileEntity != null) ProcessActionService.CloseEntityAction(_activeTileEntity.BlockPosition, _activeTileEntity.ChunkPosition);
        }

        private void ProcessEventServiceOnEntityOpened(pBlockEntity blockEntity)
        {
            // The server's block-entity type selects the concrete tile entity, which is then
            // filled from the same message.
            ITileEntity tileEntity = _tileEntityFactory.CreateTileEntity(blockEntity.type);
            tileEntity.Initialize(blockEntity);
            _activeTileEntity = tileEntity;
            // Restores the escape handling that was passed false when the open request was sent.
            _hudController.ProcessEscapePressed(true);
           _hudController.ShowTileEntityWindow(tileEntity);
            // Clears the pending flag so the next interaction is not blocked.
            _tileEntityOpening = false;
        }

        private void ProcessEventServiceOnBlockEntityUpdated(pBlockEntity blockEntity)
        {
            // Refreshes the open container in place; this assumes a container is open.
            _activeTileEntity.Initialize(blockEntity);
        }

        private void HudControllerOnArmorChanged(int slot)
        {
            // Only the slot index is sent; the armor value on the HUD is updated when the
            // inventory update comes back.
            ProcessActionService.ChangeArmorAction(slot);
        }

        private void ProcessEventServiceOnCraftingSucceeded()
        {
            _hudController.UpdateCraftWindow(true);
        }
        // map
        private void MapControllerOnDisposedChunk(Vector2i chunkPosition)
        {
            // Entities in a chunk are dropped together with the chunk itself.
            _survivalEntityPoolService.ClearChunkEntities(chunkPosition);
        }

        // Item pickup
        private void ProcessEventServiceOnItemPickUpFailed(long id)
        {
            Logger.Log(Logger.LogComponents.Blocks, new[] { "ProcessEventServiceOnItemPickUpFailed" });
            // The id stays locked for pickup and is released after a delay of 3000, so
            // PickUpDroppableItems does not ask for the same item again on every pass.
            _survivalEntityPoolService.DelayedUnlockItemPickup(id, 3000d);
        }

        protected override void ProcessEventServiceOnMapRejoined(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            // After the base rejoin handling, the full player info is reapplied just as for an
            // UpdatePlayerInfo event.
            base.ProcessEventServiceOnMapRejoined(playerInfo, pChunkPositions, tick);
            UpdatePlayerInfo(playerInfo);
        }
        // Portals
        protected virtual void EnvironmentControllerOnEnterPortalNotify()
        {
            // The count is taken with GetItemCount(6000, 0, true); any positive count activates
            // the portal at once.
            int countOfTeleportScrolls = PlayerController.InventoryController.GetItemCount(6000, 0, true);
            if (countOfTeleportScrolls > 0)
            {
                Vector3i serverPosition = Vector3i.Unity2MapPosition(PlayerController.EyePosition);
                // The portal is chosen by the metadata of the block at the player's eye position.
                _portalActivationService.ActivatePortal(Map.GetBlockData(serverPosition).Metadata);
            }
            else
            {
                WindowsService.DialogWindowController.ShowNotEnoughTeleportScrollDialog();
                // Attached after showing the dialog; the handler detaches itself.
                WindowsService.DialogWindowController.Closed += NotEnoughTeleportScrollsDialogClosed;
            }
            // In both branches the player stops, input is disabled and the HUD closes; they are
            // restored by the portal service's close event or by the dialog handlers below.
            PlayerController.Stop();
            UserInputService.Disable();
            _hudController.Close();
        }

        private void NotEnoughTeleportScrollsDialogClosed(WindowButtonType windowButtonType)
        {
            // One-shot: detached before the button is handled.
            WindowsService.DialogWindowController.Closed -= NotEnoughTeleportScrollsDialogClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // The positive button opens the buy window and waits for its verdict instead
                    // of restoring HUD and input.
                    _hudController.ShowTeleportScrollBuyWindow();
                    _hudController.TeleportScrollEnoughForTeleportation += HUDControllerOnTeleportScrollEnoughForTeleportation;
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    // Negative and neutral give up on the portal and restore input and HUD; no
                    // other button value is handled here.
                    UserInputService.Enable();
                    _hudController.Show();
                    break;
            }
        }

        private void HUDControllerOnTeleportScrollEnoughForTeleportation(bool enoughTeleportScrolls)
        {
            // One-shot: detached before the verdict is handled.
            _hudController.TeleportScrollEnoughForTeleportation -= HUDControllerOnTeleportScrollEnoughForTeleportation;
            if (enoughTeleportScrolls)
            {
                Vector3i serverPosition = Vector3i.Unity2MapPosition(PlayerController.EyePosition);
                // Activates the portal with the same eye-position metadata as the direct path in
                // EnvironmentControllerOnEnterPortalNotify.
                _portalActivationService.ActivatePortal(Map.GetBlockData(serverPosition).Metadata);
            }
            else
            {
                UserInputService.Enable();
                _hudController.Show();
            }
        }

        #region ItemPickup

        private void ProcessEventServiceOnItemPickedUp(long id, long sourcePlayerId)
        {
            // The server confirmed the pickup, so the drop entity is removed from the pool and the
            // pickup sound plays.
            _survivalEntityPoolService.PickUpDropItem(id, sourcePlayerId);
            PlayerController.PlayItemPickedUpSound();
        }

        /// <summary>
        /// Called by the time controller with period 10. Each nearby drop that is not yet locked is
        /// locked and requested once. The lock is only released by DelayedUnlockItemPickup after a
        /// failure, so a pending request is never repeated.
        /// </summary>
        private void PickUpDroppableItems()
        {
            // Dead players collect nothing.
            if (PlayerController.IsAlive == false) return;
            
            List<IEntity> droppableItemEntitiesNearPlayer = _entityInteractionService.GetDroppableItemEntitiesNearPlayer();
            for (int i = 0; i < droppableItemEntitiesNearPlayer.Count; i++)
            {
                if (!_survivalEntityPoolService.DropItemsLockedForPickUp.Contains(droppableItemEntitiesNearPlayer[i].Id))
                {
                    // Locking before the request keeps the next pass from asking for the same item
                    // while the reply is pending.
                    _survivalEntityPoolService.DropItemsLockedForPickUp.Add(droppableItemEntitiesNearPlayer[i].Id);
                    ProcessActionService.PickItemAction(droppableItemEntitiesNearPlayer[i].Id, droppableItemEntitiesNearPlayer[i].ChunkPosition);
                }
            }
        }
        #endregion
        
        #region die
        /// <summary>
        /// Shows the death state: the view stacks are cleared, the player dies, arrow and HUD are
        /// closed, entity and chunklet renderers are re-enabled, and the die window opens with its
        /// close handler attached.
        /// </summary>
        private void PlayerDie()
        {
            ClearViewStacks();
            PlayerController.Die();
            DirectionArrowController.Close();
            _hudController.Close();
            _survivalEntityPoolService.EnableEntityRenderers(true);
            MapController.EnableChunkletsRenderer(true);
            DieWindowController.Show();
            DieWindowController.Closed += DieWindowControllerOnClosed;
        }

        /// <summary>
        /// Completes a respawn started in DieWindowControllerOnClosed. Other load states are
        /// ignored and the handler stays attached until all chunks have loaded.
        /// </summary>
        protected virtual void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState == TeleportChunkLoadState.AllChunkLoaded)
            {
                // Detached on completion so later chunk loads, such as teleports, do not reach
                // this handler.
                MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
                MapController.RebuildChunklets();
                // Spinner and HUD are touched through the main-thread queue, since this event can
                // be raised elsewhere.
                ThreadController.AddTaskToMainThread(() =>
                {
                    SpinnerController.Close();
                    _hudController.Show();
                }, false, TaskType.Default);
            }
        }
        #endregion

        protected override void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
        {
            // Other load states are ignored, so the base handler and hand-slot resend run only
            // once every chunk is loaded.
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded) return;
            base.MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(teleportChunkLoadState);
            // The hand slot is resent so the server's held item matches the restored session.
            ProcessActionService.HandAction(ActionType.ChangeItem, PlayerController.CurrentItemSlot);
            ThreadController.AddTaskToMainThread(() =>
            {
                PlayerController.InitializeCurrentItem(PlayerController.CurrentItemSlot);
            }, false, TaskType.Default);
        }

        private void ProcessEventServiceOnOpenBlockEntityFailed(ActionError actionError)
        {
            // A failed open clears the pending flag and restores escape handling, so the player
            // can try again.
            _tileEntityOpening = false;
            _hudController.ProcessEscapePressed(true);
        }

        #region Interactions
        /// <summary>
        /// True from sending an open request until the server answers with BlockEntityOpened or
        /// OpenBlockEntityFailed; it blocks duplicate requests.
        /// </summary>
        private bool _tileEntityOpening;
        private void BlockInteractionControllerOnOpenEntity(Model.Map.Block.Block block, Vector3i position)
        {
            // Only one container request or open container at a time; further interactions are
            // dropped.
            if (_tileEntityOpening || _activeTileEntity != null) return;
            switch (block.Id)
            {
                // Only block ids 61, 62, 58 and 54 open a container; every other block falls
                // through unchanged.
                case 61:
                case 62:
                case 58:
                case 54:
                    _tileEntityOpening = true;
                    // Escape handling is passed false while the request is pending and set back to
                    // true in both reply handlers.
                    _hudController.ProcessEscapePressed(false);
                    // The request carries the block's position within its chunk and the chunk
                    // position, both derived from the world position.
                    ProcessActionService.OpenEntityAction(Chunk.ToLocalPosition(position), Chunk.ToChunkPosition(position));
                    break;
            }
        }

        #endregion

        protected override void HudControllerOnToolButtonClicked(IToolButton toolButton)
        {
            // Tapping the slot that is already held does nothing.
            if (PlayerController.CurrentItemSlot == toolButton.Index) return;
            // For an empty inventory slot, the tapped index is put in the first hotbar position
            // whose slot is empty, unless the index is already on the hotbar.
            if (PlayerController.InventoryController.Inventory.MainInventory[toolButton.Index] == null)
            {
                bool alreadyOnHotBar = false;
                int firstEmptyHotBarSlot = -1;
                for (int i = 0; i < PlayerController.InventoryController.Inventory.HotBar.Length; i++)
                {
                    int index = PlayerController.InventoryController.Inventory.HotBar[i];
                    ItemStack itemStack = PlayerController.InventoryController.Inventory.MainInventory[index];
                    // The first empty position is recorded before the match test, so a position
                    // earlier than the match can be found even when the loop breaks.
                    if (firstEmptyHotBarSlot == -1 && itemStack == null)
                    {
                        firstEmptyHotBarSlot = i;
                    }
                    if (index == toolButton.Index)
                    {
                        alreadyOnHotBar = true;
                        break;
                    }
                }

                if (!alreadyOnHotBar && firstEmptyHotBarSlot != -1)
                {
                    PlayerController.InventoryController.Inventory.HotBar[firstEmptyHotBarSlot] = toolButton.Index;
                }
            }
            
            // Runs for both filled and empty slots; the hotbar change itself is not sent to the
            // server here.
            InitializeCurrentItem(toolButton.Index);
           
            _hudController.UpdateHotBar(toolButton.Index);
        }

        /// <summary>
        /// The slot is stored even when the player is dead, but the server request and armor-window
        /// refresh are sent only when alive.
        /// </summary>
        protected void InitializeCurrentItem(int index)
        {
            PlayerController.CurrentItemSlot = index;
            if (PlayerController.IsAlive == false) return;
            ProcessActionService.HandAction(ActionType.ChangeItem, index);
            _hudController.UpdateWeaponInArmorWindow();
        }

        private void DieWindowControllerOnClosed(WindowButtonType buttonType)
        {
            // Respawn runs before the button is checked, so it also happens on Negative, just
            // before the game is left.
            PlayerController.Respawn();
            // One-shot: detached before the button is handled.
            DieWindowController.Closed -= DieWindowControllerOnClosed;
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    // The spinner waits for the respawn chunks;
                    // MapControllerOnAllRequestedChunksLoaded closes it.
                    SpinnerController.Show(WaitingType.Respawning, 3L);
                    // Attached before the respawn request, so the completion event is handled
                    // however soon it fires.
                    MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
                    ProcessActionService.RespawnAction();
                    break;
                case WindowButtonType.Negative:
                    LeaveGame();
                    break;
                default:
                    // Buttons other than Positive and Negative are not valid for this window.
                    throw new ArgumentOutOfRangeException("buttonType");
            }
        }

        #region Inventory
        /// <summary>
        /// Applies server slot changes. slots and pItemStacks are parallel lists read by the same
        /// index. Player-inventory updates refresh armor, the held item, the hotbar, the store and
        /// craft windows and any open container view; other updates go to the open container.
        /// </summary>
        private void ProcessEventServiceOnInventoryUpdated(List<int> slots, List<pItemStack> pItemStacks, bool isPlayerInventory)
        {
            if (isPlayerInventory)
            {
                for (int i = 0; i < slots.Count; i++)
                {
                    int slot = slots[i];
                    pItemStack pItemStack = pItemStacks[i];
                    // An item type of 0 marks an empty slot and stores null; otherwise a stack is
                    // built with the size cast to a byte.
                    PlayerController.InventoryController.UpdateInventorySlot(slot, pItemStack.item_type != 0 ? ItemStackFactory.CreateItemStack(pItemStack.item_type, (byte)pItemStack.size, pItemStack.metadata) : null);

                    if (PlayerController.InventoryController.IsArmorSlot(slot)) _hudController.SetArmor(PlayerController.InventoryController.TotalArmorValue);
                    // A change to the held slot rebuilds the held item, for example when the last
                    // unit of a stack is used up.
                    if (PlayerController.CurrentItemSlot == slot) PlayerController.InitializeCurrentItem(slot);
                }
                // Runs after all slots are written, so hotbar positions whose slots were just
                // emptied count as free.
                RefreshHotBar(slots, pItemStacks);

                // The store window gets the GetItemCount(6000, 0, false) total; the craft window
                // refreshes with false here.
                _hudController.UpdateStoreWindow(PlayerController.InventoryController.GetItemCount(6000, 0, false));
                _hudController.UpdateCraftWindow(false);

                if (_activeTileEntity != null)
                {
                    _hudController.UpdateTileEntityView(_activeTileEntity);
                }
            }
            else
            {
                for (int i = 0; i < slots.Count; i++)
                {
                    int slot = slots[i];
                    pItemStack pItemStack = pItemStacks[i];
                    // Container updates require an open container; _activeTileEntity is used
                    // without a null check.
                    _activeTileEntity.UpdateSlot(slot, pItemStack);
                }
            }
        }

        /// <summary>
        /// Each newly filled slot, armor slots aside, that is not yet on the hotbar takes the first hotbar position
        /// whose slot is empty. Every change sends the whole hotbar to the server. Slots that were
        /// emptied are left on the hotbar.
        /// </summary>
        private void RefreshHotBar(List<int> slots, List<pItemStack> pItemStacks)
        {
            // A hotbar position whose slot was emptied earlier can be reused here, since only
            // MainInventory decides what counts as empty.
            for (int i = 0; i < slots.Count; i++)
            {
                if (pItemStacks[i].item_type != 0 && !PlayerController.InventoryController.IsArmorSlot(slots[i]))
                {
                    int nullSlot = -1;
                    bool alreadyHave = false;
                    int[] hotBar = PlayerController.InventoryController.Inventory.HotBar;
                    for (int j = 0; j < hotBar.Length; j++)
                    {
                        if (hotBar[j] == slots[i])
                        {
                            alreadyHave = true;
                            break;
                        }
                        
                        // Only positions before a match are scanned, but a match sets alreadyHave
                        // and skips the write anyway.
                        if ((PlayerController.InventoryController.Inventory.MainInventory[hotBar[j]] == null) && (nullSlot == -1))
                        {
                            nullSlot = j;
                        }
                    }
                    
                    if (!alreadyHave && nullSlot != -1)
                    {
                        hotBar[nullSlot] = slots[i];
                        _hudController.UpdateHotBar(slots[i], false);
                        ProcessActionService.UpdateHotbarAction(hotBar);
                    }
                }
            }
        }
        #endregion

        #region SpawnZone

        /// <summary>
        /// Only shown while the option is on and the arrow is not already visible; the player, HUD
        /// and input are turned off until the dialog closes.
        /// </summary>
        protected override void ShowSpawnZoneRestrictionMessage()
        {
            if (OptionsService.Options.SpawnZoneWarningAlwaysShow && !DirectionArrowIsShown())
            {
                // The close handler is attached before the dialog is shown and detaches itself.
                WindowsService.DialogCheckboxWindowController.Closed += SpawnZoneRestrictionMessageClosed;
                WindowsService.DialogCheckboxWindowController.ShowSpawnZoneRestrictionDialog();
                PlayerController.Enabled = false;
                _hudController.Close();
                UserInputService.Disable();
            }
        }

        private void SpawnZoneRestrictionMessageClosed(WindowButtonType buttonType, bool checkboxValue)
        {
            WindowsService.DialogCheckboxWindowController.Closed -= SpawnZoneRestrictionMessageClosed;
            // A ticked checkbox turns the warning off: the option is set to the negated checkbox
            // value.
            OptionsService.SetSpawnZoneWarningAlwaysShow(!checkboxValue);
            BlockInteractionController.HighlightBlock(false, Vector2.zero);
            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    // Positive shows an arrow toward the spawn-zone edge, but only while the
                    // player stands in a spawn chunk.
                    if (Map.GetChunk(PlayerController.ChunkPosition).IsSpawnChunk)
                    {
                        int spawnMinX = PlayerController.ChunkPosition.X;
                        int spawnMaxX = PlayerController.ChunkPosition.X;
                        int spawnMinZ = PlayerController.ChunkPosition.Z;
                        int spawnMaxZ = PlayerController.ChunkPosition.Z;

                        // Edges are chunk coordinates whose absolute value is 5 modulo 10. From X
                        // = 2, the min edge walks 2, 1, 0, -1 ... down to -5; 0 is skipped because
                        // 0 % 10 is 0.
                        while ((Mathf.Abs(spawnMinX) % 5 != 0) || (Mathf.Abs(spawnMinX) % 10 == 0))
                        {
                            spawnMinX--;
                        }
                        // The max edge must differ from the min edge: from X = 5 the min stays 5
                        // and the max goes on to 15, and from X = 2 it stops at 5.
                        while (spawnMaxX == spawnMinX || (Mathf.Abs(spawnMaxX) % 5 != 0) || (Mathf.Abs(spawnMaxX) % 10 == 0))
                        {
                            spawnMaxX++;
                        }
                        while ((Mathf.Abs(spawnMinZ) % 5 != 0) || (Mathf.Abs(spawnMinZ) % 10 == 0))
                        {
                            spawnMinZ--;
                        }
                        while (spawnMaxZ == spawnMinZ || (Mathf.Abs(spawnMaxZ) % 5 != 0) || (Mathf.Abs(spawnMaxZ) % 10 == 0))
                        {
                            spawnMaxZ++;
                        }
                        
                        // Distance to the nearer edge on each axis; for X = 2 with edges -5 and 5
                        // that is min(7, 3) = 3.
                        int chunkWithMaxSpawnWidth = Mathf.Min(Mathf.Abs((PlayerController.ChunkPosition.X - spawnMinX)), Mathf.Abs(PlayerController.ChunkPosition.X - spawnMaxX));
                        int chunkWithMaxSpawnHeight = Mathf.Min(Mathf.Abs(PlayerController.ChunkPosition.Z - spawnMinZ), Mathf.Abs(PlayerController.ChunkPosition.Z - spawnMaxZ));
                        // The nearer edge on each axis; on ties the min edge is chosen. For X = 2,
                        // 7 > 3 selects 5.
                        int chunkWithCenterSpawnX = Mathf.Abs((PlayerController.ChunkPosition.X - spawnMinX)) > Mathf.Abs(PlayerController.ChunkPosition.X - spawnMaxX) ? spawnMaxX : spawnMinX;
                        int chunkWithCenterSpawnZ = Mathf.Abs((PlayerController.ChunkPosition.Z - spawnMinZ)) > Mathf.Abs(PlayerController.ChunkPosition.Z - spawnMaxZ) ? spawnMaxZ : spawnMinZ;
                        // The target moves along the axis with the closer edge, keeping the other
                        // coordinate. Ties go to X. Example: player (2, -1), X edges -5/5 give 3,
                        // Z edges -5/5 give 4, so the target is (5, -1).
                        Vector2i chunkWithCenterSpawn = Mathf.Abs(chunkWithMaxSpawnWidth) > Mathf.Abs(chunkWithMaxSpawnHeight) ? new Vector2i(PlayerController.ChunkPosition.X, chunkWithCenterSpawnZ) : new Vector2i(chunkWithCenterSpawnX, PlayerController.ChunkPosition.Z);
                        
                        Vector2i direction = chunkWithCenterSpawn - PlayerController.ChunkPosition;
                        // Each component is reduced to its sign, so (3, 0) becomes (1, 0). Only
                        // one component can be non-zero, so the result is an axis unit or zero.
                        direction = new Vector2i(direction.X != 0 ? direction.X / Mathf.Abs(direction.X) : 0, direction.Z != 0 ? direction.Z / Mathf.Abs(direction.Z) : 0);
                        // Zero when the player stands on the nearer edge chunk, for example X = 5
                        // with a Z distance greater than 0.
                        if (direction.Equals(Vector2i.Zero))
                        {
                            // FindNearestDirection returns a neighbouring chunk, so subtracting
                            // the position again gives a unit step.
                            direction = FindNearestDirection(PlayerController.ChunkPosition) - PlayerController.ChunkPosition;
                        }

                        // For (1, 0) with head yaw 30 the arrow gets (90, 150, 0).
                        Vector3 destinationToRotate = GetRotationByDirection(direction, PlayerController.HeadRotation);
                        DirectionArrowController.SetInitialRotate(destinationToRotate);
                        DirectionArrowController.Show();
                    }
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
            // Runs for every valid button, restoring what ShowSpawnZoneRestrictionMessage turned
            // off.
            PlayerController.Enabled = true;
            _hudController.Show();
            UserInputService.Enable();
        }

        /// <summary>
        /// Steps one chunk away from the origin along the axis with the larger absolute coordinate;
        /// ties use Z. Mathf.Sign gives 1 for zero, so (5, 12) goes to (5, 13) and (0, 0) goes to
        /// (0, 1).
        /// </summary>
        private Vector2i FindNearestDirection(Vector2i playerChunkPosition)
        {
            if (Mathf.Abs(playerChunkPosition.X) > Mathf.Abs(playerChunkPosition.Z))
            {
                var _x = Mathf.Sign(playerChunkPosition.X);
                var x = playerChunkPosition.X + _x;
                return new Vector2i((int)x, playerChunkPosition.Z);
            }
            var _z = Mathf.Sign(playerChunkPosition.Z);
            var z = playerChunkPosition.Z + _z;
            return new Vector2i(playerChunkPosition.X, (int)z);
        }

        /// <summary>
        /// Maps an axis unit direction to a fixed yaw minus the head yaw, with the x angle always
        /// 90. (0, 1) is 90, (0, -1) is -90, (1, 0) is 180, and anything else, in practice (-1, 0),
        /// is 0.
        /// </summary>
        private Vector3 GetRotationByDirection(Vector2i direction, Vector2 rotation)
        {
            if (direction.Equals(new Vector2i(0, 1)))
            {
                return new Vector3(90f, 90 - rotation.y, 0f);
            }
            if (direction.Equals(new Vector2i(0, -1)))
            {
                return new Vector3(90f, -90 - rotation.y, 0f);
            }
            if (direction.Equals(new Vector2i(1, 0)))
            {
                return new Vector3(90f, 180 - rotation.y, 0f);
            }
            return new Vector3(90f, 0 - rotation.y, 0f);
        }

        #endregion

        #region Movement
        /// <summary>
        /// Returns true when the tap hits any enemy, living or dead. Only a living enemy with
        /// sendAction set and no attack cooldown starts an attack.
        /// </summary>
        protected override bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false)
        {
            IEnemy enemy = _entityInteractionService.FindEntityInteraction(fingerPosition);
            if (enemy != null && !enemy.Dead)
            {
                if (PossibleAttack && sendAction)
                {
                    PlayerController.AttackAnimation();
                    // The spawn-zone warning depends on the enemy's chunk and is shown only for
                    // enemies in the pool.
                    if (_survivalEntityPoolService.EnemyPool.ContainsKey(enemy.Id))
                    {
                        IEnemyView enemyView = _survivalEntityPoolService.EnemyPool[enemy.Id];
                        if (Map.GetChunk(enemyView.Enemy.ChunkPosition).IsSpawnChunk) _hudController.AddSystemMessage(LangResources.Messages.HitPlayerInSpawnZone, SystemMessagesType.Warning); 
                    }
                    // The hit is sent only when the attacker is outside a spawn chunk, whatever
                    // the target's chunk.
                    if (Map.GetChunk(PlayerController.ChunkPosition).IsSpawnChunk == false) ProcessActionService.HitPlayerAction(enemy.Id);
                    // The cooldown resets after every attempt, including ones not sent to the
                    // server.
                    PlayerController.ResetAttackTicks();
                }
                return true;
            }

            return enemy != null;
        }

        public bool PossibleAttack
        {
            // Attacks are allowed only while the attack tick counter is at zero.
            get { return PlayerController.CurrentAttackTicks == 0; }
        }
        #endregion

        private void ProcessEventServiceOnUpdatePlayerInfo(pPlayerInfo playerInfo)
        {
            // Server pushes of player info use the same path as a map rejoin.
            UpdatePlayerInfo(playerInfo);
        }

        /// <summary>
        /// Applies a full player snapshot: inventory, hotbar, position and health. Order matters:
        /// the revive and damage checks compare against PlayerController.Health before the final
        /// assignment overwrites it.
        /// </summary>
        private void UpdatePlayerInfo(pPlayerInfo playerInfo)
        {
            // The inventory, armor and hand slot are applied only when the snapshot carries an
            // inventory.
            if (playerInfo.inventory != null)
            {
                InitInventory(playerInfo.hotbar, playerInfo.inventory.item_stacks);
                _hudController.SetArmor(PlayerController.InventoryController.TotalArmorValue);
                PlayerController.CurrentItemSlot = playerInfo.hand_slot;
            }
            if (playerInfo.hotbar.Count > 0)
            {
                // Copies at most as many entries as the local hotbar holds; extra server entries
                // are ignored.
                for (int i = 0; i < Mathf.Min(playerInfo.hotbar.Count, PlayerController.InventoryController.Inventory.HotBar.Length); i++)
                {
                    PlayerController.InventoryController.Inventory.HotBar[i] = playerInfo.hotbar[i];
                }
                // Redraws the whole hotbar, then marks the held slot.
                _hudController.UpdateHotBar();
                _hudController.UpdateHotBar(PlayerController.CurrentItemSlot);
            }
            if (playerInfo.health <= 0)
            {
                PlayerDie();
            }
            // Captured before the position update to tell whether the respawn lands in the same
            // chunk.
            Vector2i oldChunkPosition = PlayerController.ChunkPosition;
            if (playerInfo.position != null)
            {
                PlayerController.SetPosition(Chunk.ToWorldPosition(playerInfo.position));
                PlayerController.SetRotation(playerInfo.position.pitch, playerInfo.position.yaw);
                UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
            }

            // Revival: the local state is dead and the snapshot is alive.
            if ((PlayerController.Health <= 0f) && (playerInfo.health > 0f))
            {
                // In the same chunk the loaded-chunks check is run directly;
                // MapControllerOnAllRequestedChunksLoaded, attached on respawn, depends on it to
                // close the spinner and show the HUD.
                if (oldChunkPosition == PlayerController.ChunkPosition)
                {
                    MapController.CheckWhetherAllRequestedChunksLoaded();
                }
                PlayerController.Enabled = true;
            }
            // Lost health goes through Damage before the value is overwritten, e.g. 20 to 14
            // applies Damage(6); gains are assigned without it.
            if (PlayerController.Health > playerInfo.health)
            {
                PlayerController.Damage(PlayerController.Health - playerInfo.health);
            }
            PlayerController.Health = playerInfo.health;
            PlayerController.InBattle = playerInfo.in_battle;
        }

        /// <summary>
        /// Detaches every handler from Subscribe, plus EnterPortalNotify, and closes the arrow
        /// before the base releases its part.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            _survivalEntityPoolService.PlayerHit -= SurvivalEntityPoolServiceOnPlayerHit;
            PlayerController.EntityFalling -= PlayerControllerOnEntityFalling;
            PlayerController.HealthChanged -= PlayerControllerOnHealthChanged;
            ProcessEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
            ProcessEventService.UpdatePlayerInfo -= ProcessEventServiceOnUpdatePlayerInfo;
            _hudController.ArmorChanged -= HudControllerOnArmorChanged;
            _hudController.ToolboxWindowClosed -= HudControllerOnToolboxWindowClosed;
            _hudController.TileEntitySlotClicked -= HudControllerOnTileEntitySlotClicked;
            _hudController.SuicidePlayer -= HudControllerOnSuicidePlayer;
            BlockInteractionController.OpenEntity -= BlockInteractionControllerOnOpenEntity;
            ProcessEventService.OpenBlockEntityFailed -= ProcessEventServiceOnOpenBlockEntityFailed;
            ProcessEventService.BlockEntityOpened -= ProcessEventServiceOnEntityOpened;
            ProcessEventService.ItemPickedUp -= ProcessEventServiceOnItemPickedUp;
            ProcessEventService.ItemPickUpFailed -= ProcessEventServiceOnItemPickUpFailed;
            ProcessEventService.CraftingSucceeded -= ProcessEventServiceOnCraftingSucceeded;
            ProcessEventService.CraftingFailed -= ProcessEventServiceOnCraftingFailed;
            ProcessEventService.BlockEntityUpdated -= ProcessEventServiceOnBlockEntityUpdated;
            ProcessEventService.EntityClosed -= ProcessEventServiceOnEntityClosed;
            ProcessEventService.LeaveMapFailed -= ProcessEventServiceOnLeaveMapFailed;
            _timeController.UnsubscribeFromTicksCustom(PickUpDroppableItems, 10);
            EnvironmentController.EnterPortalNotify -= EnvironmentControllerOnEnterPortalNotify;
            _portalActivationService.RemotePortalIsDisabledMessageClosed -= RemotePortalActivationServiceOnRemotePortalIsDisabledMessageClosed;
            MapController.DisposedChunk -= MapControllerOnDisposedChunk;
            _craftRecipesService.CraftRecipe -= CraftRecipesServiceOnCraftRecipe;
            DirectionArrowController.Close();

            IList<IReleasable> result = base.Release();
            // The portal service is added to the released list for the caller and the field is
            // cleared, so this controller no longer holds it.
            result.Add(_portalActivationService);
            _portalActivationService = null;
            return result;
        }
    }
}
