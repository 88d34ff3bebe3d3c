/*
 * Runs the tutorial as a survival game session, walking the player through goals one at a time.
 * Each goal's hints are switched on in turn, and for some goals blocks are built into the world
 * near the player. After the last goal it leaves the game and queues a start of survival mode. Map
 * and HUD readiness callbacks both lead to StartTutorial, which shows a greeting window first or
 * activates the current goal directly, depending on _resetTutorial. Goal completion, tutorial
 * reset and respawn arrive as events from the tutorial service and the local server, and Release
 * must run to detach them.
 */
namespace Planet.Controller.Game
{
    using Enums;
    using Enums.Thread;
    using Entity;
    using Environment;
    using HUD;
    using Model.Atlas;
    using Model.Entity.TileEntity;
    using Model.Map;
    using Model.Map.Block;
    using Model.Map.Item;
    using Model.Options;
    using Model.Tutorial;
    using Network;
    using View.Shared.ToolButton;
    using Planet.Controller.Account;
    using Planet.Controller.Game.Survival;
    using Planet.Controller.Map;
    using Planet.Controller.Network;
    using Planet.Controller.ProgressBar;
    using Planet.Controller.Shared;
    using Planet.Controller.Shared.AdsTools;
    using Planet.Controller.Shared.Spinner;
    using Planet.Service.Audio;
    using Planet.Service.EntityPool;
    using Planet.Service.Facebook;
    using Planet.Service.Map;
    using Planet.Service.MediaShare;
    using Planet.Service.ModalWindowsService;
    using Planet.Service.Network;
    using Planet.Service.Options;
    using Planet.Service.ParticleGenerator;
    using Planet.Service.Survival;
    using Planet.Service.Tutorial;
    using Planet.Service.UserInput;
    using Planet.Tools;
    using Planet.Tools.Map;
    using Planet.View;
    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Vector3i = Planet.Tools.Map.Vector3i;

    /// <summary>
    /// Extends the survival controller, reusing its map, player and HUD handling, and overrides its
    /// hooks to add the tutorial steps.
    /// </summary>
    public class TutorialGameProcessController : SurvivalGameProcessController
    {
        /// <summary>
        /// This is the same object passed to the base constructor as the entity pool, cast to the
        /// survival interface so whole chunks can be cleared on respawn.
        /// </summary>
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;

        /// <summary>
        /// Not readonly because Release sets it to null, and the delayed goal-completion callback
        /// tests for that.
        /// </summary>
        private ITutorialHUDController _hudController;
        
        private readonly IOptionsService _optionsService;
        
        private readonly IBlocksProcessService _blocksProcessService;

        private readonly IMainMenuController _mainMenuController;

        private readonly IThreadController _threadController;

        /// <summary>
        /// Handed back in Release's resource list and then set to null, like the tutorial service
        /// below.
        /// </summary>
        private ILocalServer _localServer;
        
        private ITutorialService _tutorialService;

        /// <summary>
        /// Set to true when all requested chunks finish loading or when the greeting is scheduled.
        /// When the greeting closes, user input is re-enabled only if this flag is set.
        /// </summary>
        private bool _currentUserInputState;
        
        /// <summary>
        /// True from goal completion until the next ActivateGoal. While it is set, input-state
        /// changes do not start or stop inventory blinking.
        /// </summary>
        private bool _goalFinished;

        /// <summary>
        /// Starts true, so the first StartTutorial shows the greeting window. A tutorial reset
        /// stores its resetToFirstGoal flag here, and StartTutorial clears the flag once it has
        /// used it.
        /// </summary>
        private bool _resetTutorial;

        /// <summary>
        /// Runs callbacks after a delay: 100 when the tutorial starts and 1000 between goals.
        /// </summary>
        private IDelayedStartLauncher _delayedStartLauncher;

        public TutorialGameProcessController(IProcessEventService processEventService,
                                             IProcessActionService processActionService,
                                             IEntityPoolService survivalEntityPoolService,
                                             IEnvironmentController environmentController,
                                             IMapController mapController,
                                             IProgressBarController progressBarController,
                                             IUserInputService userInputService,
                                             ISetupProtocolSettings protocolSettings,
                                             IBlockInteractionController blockInteractionController,
                                             ITeleportService teleportService,
                                             IConnectionService connectionService,
                                             IPlayerController playerController,
                                             ITutorialHUDController hudController,
                                             IWindowsService windowsService,
                                             IOptionsService optionsService,
                                             IBlocksProcessService blocksProcessService,
                                             IMap map,
                                             IMainMenuController mainMenuController,
                                             IAccount account,
                                             IAudioListenerService audioListenerService,
                                             IModalViewStack modalViewStack,
                                             IViewStack viewStack,
                                             ISpinnerController spinnerController,
                                             IThreadController threadController,
                                             IViewControllerFactory viewControllerFactory,
                                             IItemStackFactory itemStackFactory,
                                             IEntityInteractionService entityInteractionService,
                                             ITimeController timeController,
                                             IPortalActivationService portalActivationService,
                                             IDamageSpriteController damageSpriteController,
                                             IMediaShareService mediaShareService,
                                             ITileEntityFactory tileEntityFactory,
                                             ILocalServer localServer,
                                             ITutorialService tutorialService,
                                             IDelayedStartLauncher delayedStartLauncher,
                                             ICraftRecipesService craftRecipesService,
                                             IFacebookService facebookService,
                                             IParticleGeneratorService particleGeneratorService,
                                             IAtlasResources atlasResources,
                                             IAccountController accountController,
                                             IFlowingService flowingService,
                                             Uniject.IFactory<IDirectionArrowController> directionArrowControllerFactory)
            : base(
            processEventService,
            processActionService,
            survivalEntityPoolService,
            environmentController,
            mapController,
            progressBarController,
            userInputService,
            protocolSettings,
            blockInteractionController,
            teleportService,
            connectionService,
            playerController,
            hudController,
            windowsService,
            optionsService,
            blocksProcessService,
            map,
            mainMenuController,
            account,
            audioListenerService,
            modalViewStack,
            viewStack,
            spinnerController,
            threadController,
            viewControllerFactory,
            itemStackFactory,
            entityInteractionService,
            timeController,
            portalActivationService,
            damageSpriteController,
            mediaShareService,
            tileEntityFactory,
            craftRecipesService,
            facebookService,
            particleGeneratorService,
            atlasResources,
            accountController,
            flowingService,
            directionArrowControllerFactory)
        {
            // An explicit cast, so construction throws InvalidCastException if the injected pool
            // does not implement ISurvivalEntityPoolService.
            _survivalEntityPoolService = (ISurvivalEntityPoolService)survivalEntityPoolService;
            _hudController = hudController;
            _optionsService = optionsService;
            _blocksProcessService = blocksProcessService;
            _mainMenuController = mainMenuController;
            _threadController = threadController;
            _localServer = localServer;
            _tutorialService = tutorialService;
            _delayedStartLauncher = delayedStartLauncher;

            // Start runs before the handlers below are attached, so any event it raises
            // synchronously is not seen by this controller.
            _tutorialService.Start();

            _tutorialService.CompleteGoal += TutorialServiceOnCompleteGoal;
            _tutorialService.TutorialsCompleted += TutorialServiceOnTutorialsCompleted;
            _tutorialService.TutorialReset += TutorialServiceOnTutorialReset;
            _localServer.Respawn += LocalServerOnRespawn;

            // The session begins in the MainMenu game state, the same state that is set again when
            // the tutorials are completed.
            ProcessActionService.SetGameState(GameState.MainMenu);
            
            _hudController.Reset();
            _resetTutorial = true;

            connectionService.UserActivity();
        }

        protected override string Type
        {
            get { return "tutorial"; }
        }

        /// <summary>
        /// Handles a respawn from the local server. It clears the entities of every chunk and
        /// resets the tutorial to goal 0, or to the current goal index when the player was on the
        /// Finish goal.
        /// </summary>
        private void LocalServerOnRespawn()
        {
            // The default restart point is goal 0; only a Finish goal overrides it below.
            _localServer.TaskToRestart = 0;

            if (_tutorialService.CurrentGoal.Type == TutorialGoalType.Finish)
            {
                // Перезапустить с прыжка в портал
                _localServer.TaskToRestart = _tutorialService.CurrentTutorialGoalIndex;
            }

            // Walks every chunk column from MinChunk to MaxChunk inclusive in X and Z. For
            // example, MinChunk (-2,-2) and MaxChunk (2,2) clear 25 chunks.
            for (int x = Map.MinChunk.X; x <= Map.MaxChunk.X; x++)
            {
                for (int z = Map.MinChunk.Z; z <= Map.MaxChunk.Z; z++)
                {
                    var chunkPosition = new Vector2i(x, z);
                    _survivalEntityPoolService.ClearChunkEntities(chunkPosition);
                }
            }

            // The reset runs after all chunk entities are gone and uses the restart index chosen
            // above.
            _tutorialService.Reset(_localServer.TaskToRestart);

            // A look radius of 3 is used after respawn. MapControllerOnAllRequestedChunksLoaded
            // raises it back to 6 and restarts the tutorial once every chunk is loaded.
            MapController.SetLookRadius(3);
            MapController.Rebuild();
        }

        /// <summary>
        /// Runs when the greeting window closes. It restores player control and shows the HUD,
        /// detaches itself so later message-window closes do not reactivate goals, then activates
        /// the current goal.
        /// </summary>
        private void TutorialGreetingsMessageWindowControllerOnClosed()
        {
            // Input comes back only if the all-chunks-loaded callback or the greeting scheduler
            // set the flag.
            if (_currentUserInputState)
            {
                UserInputService.Enable();
            }

            PlayerController.Enabled = true;
            PlayerController.Stop();
            _hudController.Show(false);

            // Removed here because StartTutorial attaches this handler each time it shows the
            // greeting.
            WindowsService.MessageWindowController.Closed -= TutorialGreetingsMessageWindowControllerOnClosed;

            var goal = _tutorialService.CurrentGoal;
            ActivateGoal(goal);

            // The zero-based index is shown one-based, so index 2 of 10 goals renders as
            // "[b]<localised goal label> 3/10 - <DESCRIPTION>", with label and description
            // upper-cased.
            _hudController.ShowGoalDescription(string.Format("{0}{1} {2}/{3} - {4}",
                                                              "[b]",
                                                              LangResources.Messages.Goal.ToUpper(),
                                                              _tutorialService.CurrentTutorialGoalIndex + 1,
                                                              _tutorialService.GoalsCount,
                                                              goal.Description.ToUpper()));
        }

        /// <summary>
        /// Handles completion of the current goal: it marks the goal finished, stops the hints for
        /// its type and logs the event. The player is frozen and the HUD blocked at once, and after
        /// a delay of 1000 the next goal starts.
        /// </summary>
        private void TutorialServiceOnCompleteGoal(bool autoComplete)
        {
            ConnectionService.UserActivity();

            _goalFinished = true;
            _hudController.ShowGoalComplete();

            // CurrentGoal is still the goal just completed here; the next one is only fetched
            // inside the delayed callback.
            switch (_tutorialService.CurrentGoal.Type)
            {
                case TutorialGoalType.Craft:
                    _hudController.CloseInventory();
                    _hudController.StopBlinkingInventory();
                    _hudController.StopBlinking();
                    break;
                case TutorialGoalType.Finish:
                    _hudController.StopBlinking();
                    break;
            }


            // The logged value is "goal" plus the zero-based index, so goal 4 gives "goal4".
            Flurry.LogEventWithParameters(
                "tutorial", new Dictionary<string, string>() { { "complete", "goal" + _tutorialService.CurrentTutorialGoalIndex } });

            _delayedStartLauncher.PerformAction(() =>
                                                    {
                                                        // Release sets the HUD to null, so a callback that
                                                        // fires after the controller is released does
                                                        // nothing.
                                                        if (_hudController == null)
                                                        {
                                                            return;
                                                        }

                                                        _hudController.ClearChatMessages();

                                                        // When there is no next goal, UnblockHUD below is
                                                        // skipped and the HUD stays blocked.
                                                        var nextGoal = _tutorialService != null ? _tutorialService.NextGoal : null;

                                                        if (nextGoal != null)
                                                        {
                                                            ActivateGoal(nextGoal);

                                                            _hudController.ShowGoalDescription(string.Format(
                                                                                                   "{0}{1} {2}/{3} - {4}",
                                                                                                   "[b]",
                                                                                                   LangResources.Messages.Goal.ToUpper(),
                                                                                                   _tutorialService.CurrentTutorialGoalIndex + 1,
                                                                                                   _tutorialService.GoalsCount,
                                                                                                   nextGoal.Description.ToUpper()));

                                                            _hudController.UnblockHUD();
                                                        }
                                                    },
                                                1000,
                                                true);

            // These run immediately, before the delayed callback, so the player stands still and
            // the HUD is blocked during the pause between goals.
            PlayerController.Stop();
            _hudController.BlockHUD();
        }

        /// <summary>
        /// Clears the shown goal text. resetToFirstGoal decides whether the next StartTutorial
        /// shows the greeting again (true) or activates the current goal directly (false).
        /// </summary>
        private void TutorialServiceOnTutorialReset(bool resetToFirstGoal)
        {
            _hudController.ShowGoalDescription(string.Empty);
            _resetTutorial = resetToFirstGoal;
            _hudController.ClearChatMessages();
        }

        /// <summary>
        /// Ends the tutorial: it logs completion, freezes the player, turns the tutorial option
        /// off, leaves the game and then queues ForceStartSurvival.
        /// </summary>
        private void TutorialServiceOnTutorialsCompleted()
        {
            Flurry.LogEventWithParameters("tutorial", new Dictionary<string, string>() { { "complete", "tutorial" } });
            PlayerController.Stop();
            PlayerController.Enabled = false;
            UserInputService.Disable();
            _hudController.Close();
            _optionsService.SetTutorialEnabled(false);
            EnvironmentController.ChangeEnvironmentByBlockId(0, true);
            
            LeaveGame();

            // Survival is started from a queued main-thread task, which is added after LeaveGame
            // has already run.
            _threadController.AddTask(() => _mainMenuController.ForceStartSurvival(), Priority.MainThread, TaskType.Default, false);

            // Guards against ProcessActionService having been set to null by Release.
            if (ProcessActionService != null)
            {
                ProcessActionService.SetGameState(GameState.MainMenu);
            }
        }

        /// <summary>
        /// Detaches this controller's handlers first, so the released services no longer call back
        /// into it. It then returns the base resources plus the action service, tutorial service
        /// and local server for the caller to release.
        /// </summary>
        public override IList<Uniject.Interface.IReleasable> Release()
        {
            _tutorialService.CompleteGoal -= TutorialServiceOnCompleteGoal;
            _tutorialService.TutorialsCompleted -= TutorialServiceOnTutorialsCompleted;
            _tutorialService.TutorialReset -= TutorialServiceOnTutorialReset;
            _localServer.Respawn -= LocalServerOnRespawn;

            var resources = base.Release();
            resources.Add(ProcessActionService);
            resources.Add(_tutorialService);
            resources.Add(_localServer);

            // After this, the delayed completion callback and TutorialsCompleted find these
            // references null and skip the work that needs them.
            _tutorialService = null;
            _localServer = null;
            ProcessActionService = null;
            _hudController = null;
            return resources;
        }

        /// <summary>
        /// At goal index 8, the inventory is blocked again after the base has handled a closed
        /// entity; ActivateGoal blocks it for the same index.
        /// </summary>
        protected override void ProcessEventServiceOnEntityClosed()
        {
            base.ProcessEventServiceOnEntityClosed();

            if (_tutorialService.CurrentTutorialGoalIndex == 8)
            {
                _hudController.BlockInventoryShow(true);
            }
        }

        /// <summary>
        /// Replaces the base handling without calling it. On entering the portal the player is
        /// stopped and disabled, input is turned off and the HUD is closed.
        /// </summary>
        protected override void EnvironmentControllerOnEnterPortalNotify()
        {
            PlayerController.Stop();
            PlayerController.Enabled = false;
            UserInputService.Disable();
            _hudController.Close();
        }

        /// <summary>
        /// The tutorial starts only after the base HUD setup has run.
        /// </summary>
        protected override void HUDControllerOnReady()
        {
            base.HUDControllerOnReady();

            StartTutorial();
        }

        /// <summary>
        /// Every movement of the player counts as user activity for the connection service.
        /// </summary>
        protected override void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
        {
            base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
            ConnectionService.UserActivity();
        }

        /// <summary>
        /// Tool button clicks also count as user activity.
        /// </summary>
        protected override void HudControllerOnToolButtonClicked(IToolButton toolButton)
        {
            base.HudControllerOnToolButtonClicked(toolButton);
            ConnectionService.UserActivity();
        }

        // ReSharper disable MethodTooLong
        protected override void HudControllerOnUserInputStateChanged(bool state)
        {
            ConnectionService.UserActivity();

            base.HudControllerOnUserInputStateChanged(state);

            if (state)
            {
                _hudController.ShowHudBlinking();
            }
            else
            {
                _hudController.HideHudBlinking();
            }

            // Inventory blinking follows the input state only for an unfinished Craft goal other
            // than index 8. A finished Craft goal or a Movement goal returns here with only the
            // HUD blinking updated.
            if (_tutorialService.CurrentGoal.Type != TutorialGoalType.Craft ||
                _tutorialService.CurrentTutorialGoalIndex == 8 ||
                _goalFinished)
            {
                return;
            }

            if (state)
            {
                _hudController.BlinkInventory();
            }
            else
            {
                _hudController.StopBlinkingInventory();
            }
        }

        // ReSharper restore MethodTooLong
        protected override void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            // Only a complete load sets the input flag, widens the look radius to 6 and starts the
            // tutorial. Other states go straight to the base handler, which still runs after
            // StartTutorial in the complete case.
            if (teleportChunkLoadState == TeleportChunkLoadState.AllChunkLoaded)
            {
                _currentUserInputState = true;

                MapController.SetLookRadius(6);
                MapController.Rebuild();

                StartTutorial();
            }

            base.MapControllerOnAllRequestedChunksLoaded(teleportChunkLoadState);
        }

        /// <summary>
        /// After the initial chunk build, the look radius is widened to 6 and the tutorial is reset
        /// to goal 0.
        /// </summary>
        protected override void MapControllerOnInitialBuildChunksCompleted()
        {
            base.MapControllerOnInitialBuildChunksCompleted();

            MapController.SetLookRadius(6);
            MapController.Rebuild();

            _tutorialService.Reset(0);
        }

        /// <summary>
        /// Overrides the base so no spawn-zone restriction message appears during the tutorial.
        /// </summary>
        protected override void ShowSpawnZoneRestrictionMessage()
        {
            // nothing to do
        }

        /// <summary>
        /// Starts a goal: it logs the goal, clears the finished flag, activates the goal and resets
        /// the inventory and recipe hints. It then sets type-specific hints, and for Mine and
        /// Finish goals builds blocks near the player.
        /// </summary>
        private void ActivateGoal(TutorialGoal goal)
        {
            Flurry.LogEventWithParameters(
                "tutorial", new Dictionary<string, string>() { { "start", "goal" + _tutorialService.CurrentTutorialGoalIndex } });
            _goalFinished = false;
            goal.Activate();
            // The inventory is unblocked by default; only the Craft goal at index 8 blocks it
            // again below.
            _hudController.BlockInventoryShow(false);

            if (goal.Type == TutorialGoalType.Craft)
            {
                if (_tutorialService.CurrentTutorialGoalIndex == 8)
                {
                    _hudController.BlockInventoryShow(true);
                }
                else
                {
                    _hudController.BlinkInventory();
                }

                _hudController.BlinkCraftButton();
            }

            // -1 clears the recipe hint; only a Craft goal sets a real item id in the switch
            // below.
            _hudController.SetCurrentRecipeId(-1);
            
            switch (goal.Type)
            {
                case TutorialGoalType.Movement:
                    _hudController.BlinkJoystick();
                    break;
                case TutorialGoalType.Jump:
                    _hudController.BlinkJumpButtons();
                    break;
                case TutorialGoalType.Craft:
                    // CurrentGoal is cast here, so a Craft-typed goal that is not a
                    // CraftTutorialGoal throws InvalidCastException.
                    _hudController.SetCurrentRecipeId(((CraftTutorialGoal)_tutorialService.CurrentGoal).ItemId);
                    break;
                case TutorialGoalType.Mine:
                    Vector3i blockPosition;
                    CardinalDirections playerDirection;
                    // Looks for a free strip 3 long and 1 wide at distance 10 in front of the
                    // player. The direction is turned perpendicular, so the strip runs across the
                    // line of sight.
                    blockPosition = GetBlockPosition(3, 0, out playerDirection, distance: 10, perpendicular: true);
                    // Builds a wall of block id 17, 3 long and 2 high. Each pair sits 0, 1 and 2
                    // steps along playerDirection, on the base row and one block up, which matches
                    // the 3-long strip that was checked.
                    _blocksProcessService.PutBlock(17, 0, blockPosition, false);
                    _blocksProcessService.PutBlock(17, 0, blockPosition + Vector3i.Up, false);

                    _blocksProcessService.PutBlock(17,
                                                   0,
                                                   blockPosition + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                                   (playerDirection == CardinalDirections.North ? Vector3i.Forward : Vector3i.Back) :
                                                   (playerDirection == CardinalDirections.East ? Vector3i.Right : Vector3i.Left)),
                                                   false);
                    _blocksProcessService.PutBlock(17,
                                                   0,
                                                   blockPosition + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                                   (playerDirection == CardinalDirections.North ? Vector3i.Forward : Vector3i.Back) :
                                                   (playerDirection == CardinalDirections.East ? Vector3i.Right : Vector3i.Left)) + Vector3i.Up,
                                                   false);

                    _blocksProcessService.PutBlock(17,
                                                   0,
                                                   blockPosition + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                                   (playerDirection == CardinalDirections.North ? Vector3i.Forward + Vector3i.Forward :
                                                   Vector3i.Back + Vector3i.Back) :
                                                   (playerDirection == CardinalDirections.East ? Vector3i.Right + Vector3i.Right :
                                                   Vector3i.Left + Vector3i.Left)),
                                                   false);
                    _blocksProcessService.PutBlock(17,
                                                   0,
                                                   blockPosition + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                                   (playerDirection == CardinalDirections.North ? Vector3i.Forward + Vector3i.Forward :
                                                   Vector3i.Back + Vector3i.Back) :
                                                   (playerDirection == CardinalDirections.East ? Vector3i.Right + Vector3i.Right :
                                                   Vector3i.Left + Vector3i.Left)) + Vector3i.Up,
                                                   false);
                    break;
                case TutorialGoalType.Finish:
                    // Needs a free strip 35 long and 3 wide at distance 4. That covers the
                    // 25-block ramp plus the 10-block span that GeneratePortal builds along the
                    // same direction.
                    blockPosition = GetBlockPosition(35, 1, out playerDirection, distance: 4);
                    GeneratePortal(blockPosition, playerDirection);
                    
                    _hudController.BlinkSneakButton();
                    break;
            }

            // With the toolbox hidden, an input-off change is replayed. For an eligible Craft goal
            // this stops the inventory blinking that was just started, until the input state turns
            // true.
            if (!_hudController.IsToolboxShowing)
            {
                HudControllerOnUserInputStateChanged(false);
            }
        }

        /// <summary>
        /// Builds, along playerDirection, a ramp of block id 7 with a 10-block span at its top. At
        /// the far end it places two id-90 blocks between id-7 side columns, with one id-7 block on
        /// top.
        /// </summary>
        private void GeneratePortal(Vector3i blockPosition, CardinalDirections playerDirection)
        {
            Vector3i blockToPlace = Vector3i.Zero;

            // Here z is the height: at height z the row runs from z to 24 along the direction.
            // Height 0 has 25 blocks and height 24 has one, 325 in total.
            for (int z = 0; z < 25; z++)
            {
                for (int x = z; x < 25; x++)
                {
                    blockToPlace = blockPosition +
                                   ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                    new Vector3i(0, z, playerDirection == CardinalDirections.North ? x : -x) :
                                    new Vector3i(playerDirection == CardinalDirections.East ? x : -x, z, 0));

                    _blocksProcessService.PutBlock(7, 0, blockToPlace, false);
                }
            }

            // Continues from the last ramp block (24 along, 24 up) for 10 more blocks at that
            // height, ending 34 along.
            for (int x = 0; x < 10; x++)
            {
                blockToPlace += (playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                new Vector3i(0, 0, playerDirection == CardinalDirections.North ? 1 : -1) :
                                new Vector3i(playerDirection == CardinalDirections.East ? 1 : -1, 0, 0);

                _blocksProcessService.PutBlock(7, 0, blockToPlace, false);
            }

            // One block above the span's end, so id 90 sits at heights 25 and 26 relative to the
            // base, with id 7 at height 27.
            blockToPlace += Vector3i.Up;
            _blocksProcessService.PutBlock(90, 0, blockToPlace, false);
            _blocksProcessService.PutBlock(90, 0, blockToPlace + Vector3i.Up, false);
            _blocksProcessService.PutBlock(7, 0, blockToPlace + Vector3i.Up + Vector3i.Up, false);

            // Side columns for heights 25 to 27 on both sides, across the direction: Left and
            // Right for North or South, Forward and Back for East or West.
            for (int y = 0; y < 3; y++)
            {
                var position = new Vector3i(blockToPlace.X, blockToPlace.Y + y, blockToPlace.Z);
                _blocksProcessService.PutBlock(7,
                                               0,
                                               position + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                               Vector3i.Left : Vector3i.Forward),
                                               false);

                _blocksProcessService.PutBlock(7,
                                               0,
                                               position + ((playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                                               Vector3i.Right : Vector3i.Back),
                                               false);
            }
        }

        /// <summary>
        /// Searches for a base position at height 51, distance blocks from the player in the view
        /// direction, whose strip (length long, 2*width+1 wide) is free. After each failed check
        /// the probe turns 20 degrees, and it returns the position together with the strip's
        /// direction.
        /// </summary>
        private Vector3i GetBlockPosition(int length,
                                          int width,
                                          out CardinalDirections playerDirection,
                                          int distance,
                                          bool perpendicular = false)
        {
            bool allBlocksFree;
            Vector3i result;

            int rotationAngle = 0;
            int checkCounter = 0;
            bool oppositeDirection = false;

            // ReSharper disable LoopStatementNeedsBraces
            do
            {
                allBlocksFree = true;
                // The offset angle is 90 - yaw + rotationAngle degrees. For example, yaw 0 and
                // angle 0 give (cos 90, 0, sin 90) = (0, 0, 1).
                var offset = new UnityEngine.Vector3(
                    MathU.Cos((90f - PlayerController.HeadRotation.y + (float)(rotationAngle)) * Mathf.Deg2Rad),
                    0,
                    MathU.Sin((90f - PlayerController.HeadRotation.y + (float)(rotationAngle)) * Mathf.Deg2Rad));

                Vector3 resultWorld = PlayerController.Position + offset * distance;

                // The int cast truncates the coordinates and Y is fixed at 51. A player at x 5.7,
                // z 3.2 with offset (0,0,1) and distance 10 gives (5, 51, 13).
                result = new Vector3i((int)resultWorld.x, 51, (int)resultWorld.z);

                // Once oppositeDirection is set, the direction ignores rotationAngle, while the
                // offset above keeps rotating.
                playerDirection = CardinalDirectionsExtensions.GetCardinalDirectionByRotation(
                    (PlayerController.HeadRotation.y + (oppositeDirection ? 0 : rotationAngle)) * Mathf.Deg2Rad % (2f * Mathf.PI));

                if (perpendicular)
                {
                    playerDirection = playerDirection.Perpendicular();
                }

                // Checks 2*width+1 parallel lines shifted sideways, each running length blocks
                // from the base; width 0 checks a single line.
                for (int i = -width; i <= width; i++)
                {
                    Vector3i checkingBlockStart =
                        result + (playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South ?
                        Vector3i.Right : Vector3i.Forward) * i;

                    for (int x = 0; x < length; x++)
                    {
                        Planet.Model.Map.IChunk chunk = Map.GetChunk(Chunk.ToChunkPosition(checkingBlockStart));

                        // A spawn chunk or the player's own cell fails the candidate. The break
                        // leaves only the inner loop, but allBlocksFree stays false.
                        if (chunk.IsSpawnChunk || checkingBlockStart == PlayerController.Position3I)
                        {
                            allBlocksFree = false;
                            break;
                        }

                        Block blockToCheck = Map.GetBlock(checkingBlockStart.X, checkingBlockStart.Y, checkingBlockStart.Z);

                        // Null blocks count as free; only a stub block fails the check.
                        if (blockToCheck != null && blockToCheck.IsStub)
                        {
                            allBlocksFree = false;
                            break;
                        }

                        checkingBlockStart += (playerDirection == CardinalDirections.North || playerDirection == CardinalDirections.South) ?
                            (playerDirection == CardinalDirections.North ? Vector3i.Forward : Vector3i.Back) :
                            (playerDirection == CardinalDirections.East ? Vector3i.Right : Vector3i.Left);
                    }
                }

                if (!allBlocksFree)
                {
                    // After 19 failures the angle reaches 380, which triggers the wrap below.
                    rotationAngle += 20;
                }

                // Each full sweep resets the angle and adds 3 to distance. On the ninth sweep the
                // counter already exceeds 7, so distance drops to 0, the counter restarts and
                // oppositeDirection is set.
                if (rotationAngle > 360)
                {
                    rotationAngle = 0;
                    distance += 3;

                    if (checkCounter > 7)
                    {
                        oppositeDirection = true;
                        checkCounter = 0;
                        distance = 0;
                    }

                    checkCounter++;
                }
            }
            // ReSharper restore LoopStatementNeedsBraces
            while (!allBlocksFree);

            return result;
        }

        /// <summary>
        /// If _resetTutorial is set, it consumes the flag and shows the greeting window first.
        /// Otherwise, after the same delay of 100, it activates the current goal and re-enables
        /// input and the player.
        /// </summary>
        private void StartTutorial()
        {
            if (_resetTutorial)
            {
                _resetTutorial = false;
                // The player and input stay disabled and the HUD closed until the greeting closes.
                // The Closed handler is attached after the window is shown and removes itself when
                // it fires.
                _delayedStartLauncher.PerformAction(() =>
                                                        {
                                                            _currentUserInputState = true;

                                                            PlayerController.Enabled = false;
                                                            PlayerController.Stop();
                                                            UserInputService.Disable();
                                                            _hudController.Close();
                                                            MapController.EnableChunkletsRenderer(true);

                                                            WindowsService.MessageWindowController.ShowTutorialGreetings();
                                                            WindowsService.MessageWindowController.Closed +=
                                                                TutorialGreetingsMessageWindowControllerOnClosed;
                                                        },
                                                    100,
                                                    true);
            }
            else
            {
                _delayedStartLauncher.PerformAction(() =>
                                                        {
                                                            var goal = _tutorialService.CurrentGoal;
                                                            ActivateGoal(goal);

                                                            _hudController.ShowGoalDescription(string.Format(
                                                                                                   "{0}{1} {2}/{3} - {4}",
                                                                                                   "[b]",
                                                                                                   LangResources.Messages.Goal.ToUpper(),
                                                                                                   _tutorialService.CurrentTutorialGoalIndex + 1,
                                                                                                   _tutorialService.GoalsCount,
                                                                                                   goal.Description.ToUpper()));

                                                            UserInputService.Enable();
                                                            PlayerController.Enabled = true;
                                                        },
                                                    100,
                                                    true);
            }
        }
    }
}
