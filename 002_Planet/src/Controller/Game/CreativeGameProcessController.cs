/*
 * Runs the creative-mode game session on top of GameProcessController, adding chunk renting, chunk
 * titles, rent-status highlighting and a direction arrow that points toward the nearest chunk the
 * player may edit. Server results arrive as ProcessEventService events and HUD actions as
 * ICreativeHUDController events; both become ProcessActionService requests, message windows or
 * MapController calls. The restriction dialogs share one pattern: attach to the window's Closed
 * event, hide the HUD and disable input through SetControlsState, then in the handler detach,
 * store the inverted checkbox as a show-again option and usually restore controls. Several service
 * callbacks post their HUD work to the main thread through ThreadController.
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
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.Audio;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.MediaShare;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.UserInput;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game
{
	public class CreativeGameProcessController : GameProcessController
	{
		/// <summary>
		/// The HUD controller cast once to the creative interface; base HUD members are reached by
		/// casting back to IHUDController.
		/// </summary>
		readonly ICreativeHUDController _hudController;
		/// <summary>
		/// Cleared after the first changes-rollback dialog, so that dialog appears at most once per
		/// controller instance even while the option still asks to always show it.
		/// </summary>
		bool _firstChangesChunk = true;

		public CreativeGameProcessController(IOptions options, IProcessEventService processEventService,
			IProcessActionService processActionService, IEntityPoolService entityPoolService,
			IEnvironmentController environmentController, IMapController mapController,
			IProgressBarController progressBarController, IUserInputService userInputService,
			ISetupProtocolSettings protocolSettings, IBlockInteractionController blockInteractionController,
			ITeleportService teleportService, IConnectionService connectionService, IPlayerController playerController,
			IHUDController hudController, IWindowsService windowsService, IOptionsService optionsService,
			IBlocksProcessService blocksProcessService, IMap map, IMainMenuController mainMenuController,
			IAccount account, IAudioListenerService audioListenerService, IModalViewStack modalViewStack,
			IViewStack viewStack, ISpinnerController spinnerController, IThreadController threadController,
			IMediaShareService mediaShareService, IItemStackFactory itemStackFactory,
			IFacebookService facebookService, IParticleGeneratorService particleGeneratorService,
			IAtlasResources atlasResources, IAccountController accountController, IFlowingService flowingService,
			IFactory<IDirectionArrowController> directionArrowControllerFactory) : base(processEventService,
			processActionService, entityPoolService, environmentController, mapController, progressBarController,
			userInputService, protocolSettings, blockInteractionController, teleportService, connectionService,
			playerController, hudController, windowsService, optionsService, blocksProcessService, map, mainMenuController,
			account, audioListenerService, modalViewStack, viewStack, spinnerController, threadController,
			mediaShareService, facebookService, itemStackFactory, particleGeneratorService, atlasResources,
			accountController, flowingService, directionArrowControllerFactory)
		{
			// The cast throws InvalidCastException if the injected HUD controller does not
			// implement ICreativeHUDController.
			_hudController = (ICreativeHUDController) hudController;

			// Restores the stored fly state; UserInputServiceOnFlyModeSet writes later changes
			// back to options.
			playerController.FlyModeSet(options.IsFlying);

			// These handlers are attached at construction rather than in Subscribe, and Release
			// detaches them.
			ProcessEventService.SetChunkTitleFailed += ProcessEventServiceOnSetChunkTitleFailed;
			ProcessEventService.SetChunkTitleSucceeded += ProcessEventServiceOnSetChunkTitleSucceeded;
			Account.ChunkExpiring += AccountOnChunkExpiring;
			MapController.UpdatedChunkMetadata += RentableCheckerOnUpdatedChunkMetadata;
			MapController.RentedChunksInLookRadiusChanged += MapControllerOnRentedChunksInLookRadiusChanged;
			MapController.HighlightPlayerRentedChunksChanged += MapControllerOnHighlightPlayerRentedChunksChanged;
			// Initial highlight settings are copied from options here, and the OptionsService
			// change handlers keep them in sync afterwards; TimeAutoHideMyChunks is fed from
			// HighlightRentedChunks.
			MapController.TimeAutoHideMyChunks = OptionsService.Options.HighlightRentedChunks;
			MapController.EnableAutoHighlightMyChunks = OptionsService.Options.EnableAutoHighlightMyChunks;
		}

		void MapControllerOnHighlightPlayerRentedChunksChanged(bool highlighted)
		{
			// Posts the dropdown update to the main thread; true maps to HighlightShow and false
			// to HighlightHide.
			ThreadController.AddTaskToMainThread(
				() =>
					_hudController.UpdateMyChunksDropDown(
						highlighted ? RentedChunksHighlightStatus.HighlightShow : RentedChunksHighlightStatus.HighlightHide), false);
		}

		void MapControllerOnRentedChunksInLookRadiusChanged(bool existRented)
		{
			// The manual highlighting control is enabled only while a rented chunk is within the
			// look radius.
			ThreadController.AddTaskToMainThread(
				() => _hudController.EnableManualHighlighting(existRented), false);
		}

		void RentableCheckerOnUpdatedChunkMetadata(Vector2i position)
		{
			// The status is recomputed before the refresh so the HUD reads the new RentStatus.
			SetChunkRentabilityType(position);
			_hudController.RefreshChunkRentability(position);
		}

		void SetChunkRentabilityType(Vector2i chunkPosition)
		{
			var chunk = Map.GetChunk(chunkPosition);
			// Missing, disposed or stub chunks keep whatever status they already had.
			if (chunk == null || chunk.IsDisposed || chunk.IsStub)
				return;

			// Checked in order: own active rent, then rentable, then spawn zone, else another
			// player's rent. Example: a chunk whose RenterId is this player but whose RentLeftTime
			// is 0 is not treated as owned; if IsRentable it becomes AvailableForRent.
			chunk.RentStatus = (chunk.RenterId == Account.PlayerId) && (chunk.RentLeftTime > 0)
				? ChunkRentStatus.RentedByCurrentPlayer
				: chunk.IsRentable
					? ChunkRentStatus.AvailableForRent
					: chunk.IsSpawnChunk
						? ChunkRentStatus.SpawnZone
						: ChunkRentStatus.RentedByOtherPlayer;
		}

		void ProcessEventServiceOnSetChunkTitleSucceeded()
		{
			Logger.Log(Logger.LogComponents.GUI, "SetChunkTitleSucceeded");
		}

		void ProcessEventServiceOnSetChunkTitleFailed(protocol.ActionError actionError)
		{
			Logger.Log(Logger.LogComponents.GUI, $"SetChunkTitleFailed: {actionError}");

			// Only a too-long title gets its own message; every other error shows the generic
			// bad-request message.
			if (actionError == protocol.ActionError.CHUNK_TITLE_TOO_LONG)
				WindowsService.MessageWindowController.ShowChunkTitleTooLongMessage();
			else
				WindowsService.MessageWindowController.ShowBadRequestMessage();
		}

		void HUDControllerOnRemoveChunkRent(List<Vector2i> chunkPositions)
		{
			ProcessActionService.CleanupRentedChunksAction(chunkPositions);
		}

		void HUDControllerOnRentedChunkTitleChanged(Vector2i position, string title)
		{
			Logger.Log(Logger.LogComponents.GUI, "Change title for: " + position + "; title: " + title);

			// Null or empty titles are logged and dropped without any request to the server.
			if (string.IsNullOrEmpty(title))
			{
				Logger.LogWarning(Logger.LogComponents.Warnings, "Tried to set empty chunk title");
				return;
			}

			ProcessActionService.ChangeRentedChunkTitle(position, title);
		}

		protected override void ProcessEventServiceOnJoinMapSucceeded(protocol.pPlayerInfo playerInfo, long tick)
		{
			// Base join handling runs first; creative then sets health to 20, applies the server
			// player info and selects the first hotbar slot.
			base.ProcessEventServiceOnJoinMapSucceeded(playerInfo, tick);
			PlayerController.Health = 20;
			PlayerController.UpdatePlayerInfo(playerInfo);
			PlayerController.CurrentItemSlot = PlayerController.InventoryController.Inventory.HotBar[0];
		}

		protected override void ShowModifyRentedChunkRestrictionDialog()
		{
			// Shown only while the player has not opted out and no arrow is already guiding them.
			if (OptionsService.Options.ClosestAvailableChunkAlertShow && !DirectionArrowIsShown())
			{
				SetControlsState(false);

				WindowsService.DialogCheckboxWindowController.ShowModifyRentedChunkRestrictionDialog();
				// The handler detaches itself on close, so each shown dialog produces one
				// callback.
				WindowsService.DialogCheckboxWindowController.Closed += ModifyRentedChunkRestrictionDialogOnClosed;
			}
		}

		void ModifyRentedChunkRestrictionDialogOnClosed(WindowButtonType windowButtonType, bool checkboxValue)
		{
			WindowsService.DialogCheckboxWindowController.Closed -= ModifyRentedChunkRestrictionDialogOnClosed;

			// The checkbox means the player does not want the dialog again, so it is stored
			// inverted.
			OptionsService.SetClosestAvailableChunkAlertShow(!checkboxValue);

			BlockInteractionController.HighlightBlock(false, Vector2.zero);
			SetControlsState(true);

			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					// A positive answer aims the arrow at the nearest editable chunk; if none
					// exists, the arrow is still shown with its previous rotation.
					var chunkPosition = CheckChunkForPossibilityChange();
					if (chunkPosition != null)
					{
						var direction = chunkPosition - PlayerController.ChunkPosition;
						DirectionArrowController.SetInitialRotate(GetRotationByDirection(direction.Value));
					}

					DirectionArrowController.Show();
					break;
				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		protected override void ShowSpawnZoneRestrictionMessage()
		{
			// When any rentable or own chunk exists in the loaded range, a three-button question
			// replaces the plain spawn-zone warning.
			if (IsRentableChunkAvailable())
			{
				((IDialogWindowController) WindowsService.ThreeButtonsDialogWindowController).Closed += BuildInSpawnRentChunksQuestionDialogClosed;
				WindowsService.ThreeButtonsDialogWindowController.ShowChangeInSpawnZoneWithRentableChunksAvailableDialog();
				SetControlsState(false);
			}
			else
			{
				if (OptionsService.Options.CreativeSpawnZoneWarningAlwaysShow && !DirectionArrowIsShown())
				{
					WindowsService.DialogCheckboxWindowController.Closed += SpawnZoneRestrictionDialogClosed;
					WindowsService.DialogCheckboxWindowController.ShowSpawnZoneRestrictionDialog();
					SetControlsState(false);
				}
			}
		}

		bool IsRentableChunkAvailable()
		{
			// Scans every chunk from MinChunk to MaxChunk, inclusive on both axes, and returns at
			// the first rentable or own chunk.
			for (var x = Map.MinChunk.X; x <= Map.MaxChunk.X; x++)
			{
				for (var z = Map.MinChunk.Z; z <= Map.MaxChunk.Z; z++)
				{
					IChunk chunk = Map.GetChunk(new Vector2i(x, z));
					if (chunk.IsRentable || chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
						return true;
				}
			}
			return false;
		}

		void BuildInSpawnRentChunksQuestionDialogClosed(WindowButtonType windowButtonType)
		{
			((IDialogWindowController) WindowsService.ThreeButtonsDialogWindowController).Closed -= BuildInSpawnRentChunksQuestionDialogClosed;
			// Positive opens the rent window with controls still disabled; Negative only restores
			// controls; Neutral aims and shows the arrow, then restores controls.
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					_hudController.ShowRentChunkWindow(false);
					break;
				case WindowButtonType.Negative:
					SetControlsState(true);
					break;
				case WindowButtonType.Neutral:
					SetDirectionArrowRotation();
					DirectionArrowController.Show();
					SetControlsState(true);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		void SetDirectionArrowRotation()
		{
			// Leaves the current rotation untouched when no editable chunk exists.
			var chunkPosition = CheckChunkForPossibilityChange();
			if (chunkPosition != null)
			{
				var direction = chunkPosition - PlayerController.ChunkPosition;
				DirectionArrowController.SetInitialRotate(GetRotationByDirection(direction.Value));
			}
		}

		void SpawnZoneRestrictionDialogClosed(WindowButtonType buttonType, bool checkboxValue)
		{
			WindowsService.DialogCheckboxWindowController.Closed -= SpawnZoneRestrictionDialogClosed;
			OptionsService.SetCreativeSpawnZoneWarningAlwaysShow(!checkboxValue);

			BlockInteractionController.HighlightBlock(false, Vector2.zero);

			switch (buttonType)
			{
				case WindowButtonType.Positive:
					// Picks the neighbouring direction whose chunk has the largest TTL; the strict
					// comparison keeps the earlier direction on ties, and if no neighbour has a
					// TTL above 0, Directions[0] is kept.
					var ttl = 0L;
					var unityVector = Vector2i.Directions[0];
					for (var i = 0; i < Vector2i.Directions.Length; i++)
					{
						var tmpTtl = Map.GetChunk(PlayerController.ChunkPosition + Vector2i.Directions[i]).TTL;

						if (tmpTtl > ttl)
						{
							unityVector = Vector2i.Directions[i];
							ttl = tmpTtl;
						}
					}

					// Reduces each component to its sign so the rotation hits an axis or diagonal
					// case, for example (2, -3) becomes (1, -1).
					unityVector = new Vector2i(
						unityVector.X != 0 ? unityVector.X/MathU.Abs(unityVector.X) : 0,
						unityVector.Z != 0 ? unityVector.Z/MathU.Abs(unityVector.Z) : 0);
					var newRotation = GetRotationByDirection(unityVector);

					DirectionArrowController.SetInitialRotate(newRotation);
					DirectionArrowController.Show();
					break;

				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					break;
			}
			// There is no default case, so any other button value just restores controls like
			// Negative does.
			SetControlsState(true);
		}

		protected override void UpdatePositionInfo(Vector2i chunkPosition, float yaw, Vector3 localPosition,
			bool changedBlock = true)
		{
			var chunk = Map.GetChunk(chunkPosition);
			var chunkRentStatus = chunk.RentStatus;
			// The TTL text is rebuilt only when the player changed block; the position info below
			// is updated on every call.
			if (changedBlock)
			{
				// An active rent's remaining time wins, a spawn-zone chunk shows 0, otherwise the
				// chunk's TTL is used; all values are milliseconds.
				var ttl = chunk.RentLeftTime > 0
					? chunk.RentLeftTime
					: chunkRentStatus == ChunkRentStatus.SpawnZone
						? 0
						: chunk.TTL;

				var timeSpan = TimeSpan.FromMilliseconds(ttl);
				// Example: 90,000,000 ms is 1 day 1 hour and uses the day-and-hour format;
				// 5,400,000 ms has 0 days and uses hours 1 and minutes 30. CurrentTtlValue is
				// reused by the rollback dialog.
				if (timeSpan.Days > 0)
					CurrentTtlValue = $"{timeSpan.Days}© {timeSpan.Hours}‡";
				else
					CurrentTtlValue = $"{timeSpan.Hours}‡ {timeSpan.Minutes}®";
				_hudController.UpdateTTLInfo(CurrentTtlValue, chunkRentStatus);
			}

			((IHUDController) _hudController).UpdatePositionInfo(yaw, chunkPosition,
				(Vector3i) localPosition, PlayerController.Position3I, chunkRentStatus);
		}

		protected override void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime,
			bool changedBlock, bool isLanding)
		{
			base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding);
			var mapPosition = Vector3i.Unity2MapPosition(at);
			var chunkPosition = Chunk.ToChunkPosition(mapPosition);

			// Movement matters here only while the arrow is visible.
			if (!DirectionArrowIsShown())
				return;

			var chunk = Map.GetChunk(chunkPosition);
			// Entering a rentable or own chunk ends guidance with a notification; otherwise the
			// arrow is re-aimed on each move so it keeps tracking the player.
			if (chunk.IsRentable || chunk.RenterId == PlayerController.Id)
			{
				DirectionArrowController.Close();
				_hudController.ShowNotification(LangResources.Messages.LeftSpawnZoneMessage);
			}
			else
			{
				SetDirectionArrowRotation();
			}
		}

		/// <summary>
		/// Returns pitch 90 and a yaw taken from the chunk direction minus the player's head yaw,
		/// so the arrow heading is relative to where the player looks.
		/// </summary>
		Vector3 GetRotationByDirection(Vector2i direction)
		{
			if (direction.Equals(new Vector2i(0, 1)) || (direction.X == 0 && direction.Z > 0))
				return new Vector3(90, 90 - PlayerController.HeadRotation.y, 0);
			if (direction.Equals(new Vector2i(0, -1)) || (direction.X == 0 && direction.Z < 0))
				return new Vector3(90, -90 - PlayerController.HeadRotation.y, 0);
			if (direction.Equals(new Vector2i(1, 0)) || (direction.X > 0 && direction.Z == 0))
				return new Vector3(90, 180 - PlayerController.HeadRotation.y, 0);
			if (direction.Equals(new Vector2i(-1, 0)) || (direction.X < 0 && direction.Z == 0))
				return new Vector3(90, 0 - PlayerController.HeadRotation.y, 0);
			// The zero direction is handled before the division below, so X is never 0 there.
			if (direction.Equals(Vector2i.Zero))
				return new Vector3(90, 0 - PlayerController.HeadRotation.y, 0);


			// Example: (1, 1) gives atan 45 degrees and yaw 135 minus head yaw; (-1, 1) gives 45
			// minus head yaw; (-1, -1) gives -45 minus head yaw.
			var angle = (1f*direction.Z)/(1f*direction.X);
			if (direction.X > 0)
				return new Vector3(90, 180 - MathU.Atan(angle)*Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
			if ((direction.X < 0) && (direction.Z > 0))
				return new Vector3(90, 0 - MathU.Atan(angle)*Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
			return new Vector3(90, 0 - MathU.Atan(angle)*Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
		}

		/// <summary>
		/// Returns the rentable or own chunk nearest to the player by squared chunk distance, or
		/// null when the loaded range has none.
		/// </summary>
		Vector2i? CheckChunkForPossibilityChange()
		{
			Vector2i? nearestAccessibleChunk = null;
			// Starts at float.MaxValue so the first qualifying chunk always replaces it; the
			// strict comparison keeps the first found on equal distances.
			double distance = float.MaxValue;

			for (var x = Map.MinChunk.X; x <= Map.MaxChunk.X; x++)
			{
				for (var z = Map.MinChunk.Z; z <= Map.MaxChunk.Z; z++)
				{
					var chunk = Map.GetChunk(new Vector2i(x, z));
					if (chunk.IsRentable || chunk.RenterId == PlayerController.Id)
					{
						if (distance > PlayerController.ChunkPosition.DistanceSquared(chunk.Position))
						{
							nearestAccessibleChunk = chunk.Position;
							distance = PlayerController.ChunkPosition.DistanceSquared(chunk.Position);
						}
					}
				}
			}
			return nearestAccessibleChunk;
		}

		protected override void ProcessEventServiceOnMapRejoined(protocol.pPlayerInfo playerInfo,
			List<protocol.pChunkPosition> pChunkPositions, long tick)
		{
			base.ProcessEventServiceOnMapRejoined(playerInfo, pChunkPositions, tick);
			// After a rejoin the first hotbar slot is selected again, as on a fresh join.
			PlayerController.CurrentItemSlot = PlayerController.InventoryController.Inventory.HotBar[0];
		}

		protected override void ShowChangesRollbackDialog()
		{
			// Requires both the option and the once-per-instance flag.
			if (OptionsService.Options.ChangesRollbackWarningAlwaysShow && _firstChangesChunk)
			{
				WindowsService.DialogCheckboxWindowController.Closed += ChangesRollbackDialogClosed;
				WindowsService.DialogCheckboxWindowController.ShowChangesRollbackDialog(CurrentTtlValue);
				SetControlsState(false);
				_firstChangesChunk = false;
			}
		}

		void ChangesRollbackDialogClosed(WindowButtonType windowButtonType, bool checkboxValue)
		{
			WindowsService.DialogCheckboxWindowController.Closed -= ChangesRollbackDialogClosed;
			OptionsService.SetChangesRollbackWarningAlwaysShow(!checkboxValue);
			BlockInteractionController.HighlightBlock(false, Vector2.zero);

			// Positive opens the rent window with controls still disabled; the other answers only
			// restore controls.
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					_hudController.ShowRentChunkWindow(false);
					break;
				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					SetControlsState(true);
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// Registers HUD rent actions, rent results and option changes before the base
		/// subscriptions.
		/// </summary>
		protected override void Subscribe()
		{
			_hudController.RentChunkDisplayed += HUDControllerOnRentChunkDisplayed;
			_hudController.RentChunksClicked += HUDControllerOnRentChunksClicked;
			_hudController.RentedChunkTitleChanged += HUDControllerOnRentedChunkTitleChanged;
			_hudController.RemoveChunkRent += HUDControllerOnRemoveChunkRent;
			_hudController.HighlightChunkClicked += HudControllerOnHighlightChunkClicked;
			ProcessEventService.RentChunksSucceeded += ProcessEventServiceOnRentChunksSucceeded;
			ProcessEventService.RentChunksFailed += ProcessEventServiceOnRentChunksFailed;

			OptionsService.ChangeTimeAutoHideMyChunks += OptionsServiceOnChangeTimeAutoHideMyChunks;
			OptionsService.ChangeEnableAutoHighlightMyChunks += OptionsServiceOnChangeEnableAutoHighlightMyChunks;

			base.Subscribe();
		}

		void OptionsServiceOnChangeEnableAutoHighlightMyChunks()
		{
			MapController.EnableAutoHighlightMyChunks = OptionsService.Options.EnableAutoHighlightMyChunks;
		}

		void OptionsServiceOnChangeTimeAutoHideMyChunks()
		{
			MapController.TimeAutoHideMyChunks = OptionsService.Options.HighlightRentedChunks;
		}

		protected override void TeleportServiceOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
		{
			// FirstChunkLoaded triggers the nearby-own-chunks check and AllChunkLoaded the
			// look-radius check, both on the main thread; other states only reach the base.
			switch (teleportChunkLoadState)
			{
				case TeleportChunkLoadState.AllChunkLoaded:
					ThreadController.AddTaskToMainThread(MapController.CheckWhetherRentedChunksIntoLookRadius, false);
					break;
				case TeleportChunkLoadState.FirstChunkLoaded:
					ThreadController.AddTaskToMainThread(MapController.CheckWhetherNearbyChunksAreMine, false);
					break;
			}
			base.TeleportServiceOnAllRequestedChunksLoaded(teleportChunkLoadState);
		}

		protected override void TeleportServiceOnTeleportSucceeded(protocol.pMapPosition mapPosition)
		{
			base.TeleportServiceOnTeleportSucceeded(mapPosition);
			// A successful teleport ends any arrow guidance.
			if (DirectionArrowIsShown())
				DirectionArrowController.Close();
		}

		void HudControllerOnHighlightChunkClicked(bool enableHighlighting)
		{
			MapController.HighlightPlayersRentedChunks(enableHighlighting, true);
		}

		void ProcessEventServiceOnRentChunksFailed(protocol.ActionError actionError)
		{
			// Any error not listed here throws ArgumentException.
			switch (actionError)
			{
				case protocol.ActionError.INSUFFICIENT_FUNDS:
					WindowsService.MessageWindowController.ShowInsufficientFundsErrorMessage();
					break;
				case protocol.ActionError.SPAWN_ZONE_RESTRICTION:
					WindowsService.MessageWindowController.ShowSpawnZoneRentRestrictionError();
					break;
				case protocol.ActionError.FORBIDDEN_RENT_ZONE:
					WindowsService.MessageWindowController.ShowForbiddenRentZoneError();
					break;
				case protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
					WindowsService.MessageWindowController.ShowPrivateChunkRestrictionError();
					break;
				default:
					throw new ArgumentException($"Action Error type not expected: {actionError}");
			}
		}

		void ProcessEventServiceOnRentChunksSucceeded()
		{
			// Highlighting is refreshed after the HUD processes the success, so newly rented
			// chunks are included, then nearby ownership is checked.
			WindowsService.MessageWindowController.ShowSuccessfullChunkRentMessage();
			_hudController.ProcessRentChunkSucceededEvent();
			MapController.RehighlightPlayersRentedChunks();
			MapController.CheckWhetherNearbyChunksAreMine();
		}

		void HUDControllerOnRentChunksClicked(int days, List<Vector2i> chunkPositions)
		{
			// Only an empty list and exactly 0 days are rejected, each with an error log and no
			// request.
			if (chunkPositions.Count == 0)
			{
				Logger.LogError(Logger.LogComponents.Errors, "Tried to send empty chunk list for rent!");
				return;
			}
			if (days == 0)
			{
				Logger.LogError(Logger.LogComponents.Errors, "Tried to rent chunks for 0 days!");
				return;
			}
			ProcessActionService.RentChunks(days, chunkPositions);
		}

		void HUDControllerOnRentChunkDisplayed()
		{
			MapController.EnableChunkletsRenderer(true);
		}

		protected override void UserInputServiceOnFlyModeSet(bool isFlying)
		{
			// The new fly state is persisted before base handling.
			OptionsService.SetIsFlying(isFlying);
			base.UserInputServiceOnFlyModeSet(isFlying);
		}

		protected override void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
		{
			// Any state other than AllChunkLoaded is ignored entirely, including the base handler.
			if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
				return;

			base.MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(teleportChunkLoadState);
			MapController.CheckWhetherRentedChunksIntoLookRadius();

			// On the main thread the current slot's item is re-initialized and, if one exists, a
			// ChangeItem hand action is sent with its id.
			ThreadController.AddTaskToMainThread(() =>
			{
				PlayerController.InitializeCurrentItem(PlayerController.CurrentItemSlot);
				if (PlayerController.CurrentItem != null)
					ProcessActionService.HandAction(ActionType.ChangeItem, PlayerController.CurrentItem.Item.Id);
			}, false);
		}

		protected override bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false)
		{
			// Always false, so entity clicks are not handled in creative mode.
			return false;
		}

		void AccountOnChunkExpiring(IRentedChunk rentedChunk, bool expired)
		{
			// An expired rent updates status and highlighting at once on the calling thread; the
			// notification and the chat line from "Admin", formatted with red and the chunk title,
			// go to the main thread.
			if (expired)
			{
				SetChunkRentabilityType(rentedChunk.Position);
				MapController.RehighlightPlayersRentedChunks();
			}

			ThreadController.AddTaskToMainThread(() =>
			{
				_hudController.ShowNotification(expired ? LangResources.ChunkRent.Expired : LangResources.ChunkRent.Expiring);
				_hudController.AddChatMessage(PlayerController.Id, "Admin",
					string.Format(
						expired
							? LangResources.ChunkRent.ChatExpired
							: LangResources.ChunkRent.ChatExpiring, Color.red.ToHex(), rentedChunk.Title));
			}, false);
		}

		void SetControlsState(bool state)
		{
			// Hides the HUD and disables input while a dialog is up, and restores both when called
			// with true.
			if (state)
			{
				_hudController.Show();
				UserInputService.Enable();
			}
			else
			{
				_hudController.Close();
				UserInputService.Disable();
			}
		}

		public override IList<IReleasable> Release()
		{
			// Detaches the service, account, map and options handlers attached here before the
			// base release.
			ProcessEventService.SetChunkTitleFailed -= ProcessEventServiceOnSetChunkTitleFailed;
			ProcessEventService.SetChunkTitleSucceeded -= ProcessEventServiceOnSetChunkTitleSucceeded;
			ProcessEventService.RentChunksSucceeded -= ProcessEventServiceOnRentChunksSucceeded;
			ProcessEventService.RentChunksFailed -= ProcessEventServiceOnRentChunksFailed;
			Account.ChunkExpiring -= AccountOnChunkExpiring;
			MapController.UpdatedChunkMetadata -= RentableCheckerOnUpdatedChunkMetadata;
			MapController.RentedChunksInLookRadiusChanged -= MapControllerOnRentedChunksInLookRadiusChanged;
			MapController.HighlightPlayerRentedChunksChanged -= MapControllerOnHighlightPlayerRentedChunksChanged;
			OptionsService.ChangeTimeAutoHideMyChunks -= OptionsServiceOnChangeTimeAutoHideMyChunks;
			OptionsService.ChangeEnableAutoHighlightMyChunks -= OptionsServiceOnChangeEnableAutoHighlightMyChunks;
			return base.Release();
		}
	}
}
