/*
 * Chunk-rent screen: a minimap camera centred on the player's chunk, a grid of chunk buttons,
 * legend labels and a rent price summary. Init stores the centre chunk, moves and zooms the camera
 * for the look radius and rotates the player arrow. It then destroys the old buttons and defers
 * building the new grid through the delayed-start launcher. Each chunk click, and the Rent button,
 * rebuilds SelectedChunks from the buttons' Selected flags before raising this view's events, so
 * listeners read the current selection. UpdateRentPriceLegend prices that selection and, unless a
 * store is enabled, disables renting when coins fall short.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.View.RentChunkView
{
	public class RentChunkView : InteractableView, IRentChunkView
	{
		/// <summary>
		/// World height of the camera; it is divided by the UI root scale before use.
		/// </summary>
		private const float MinimapCameraHeight = 300f;

		[Specify("Buttons")]
		private GameObject _buttonsContainer;

		[Specify("Legend/Available")]
		private UILabel _availableLabel;

		[Specify("BackButton")]
		private UIButtonAdv _backButton;

		[Specify("Camera")]
		private Transform _cameraTransform;

		[Specify("Legend")]
		private UIWidget _legendWidget;

		[Specify("Legend/RentByOther")]
		private UILabel _occupiedLabel;

		[Specify("RentButton")]
		private UIButtonAdv _rentButton;

		[Specify("RentButton/Label")]
		private UILabel _rentLabel;

		[Specify("Legend/Selected")]
		private UILabel _selectedLabel;

		[Specify("Legend/Spawn")]
		private UILabel _spawnLabel;

		[Specify("Title/Label")]
		private UILabel _title;

		[Specify("Title/Background")]
		private UIWidget _titleWidget;

		[Specify("Legend/RentByMe")]
		private UILabel _yourChunkLabel;

		[Specify("ChunkListButton")]
		private UIButtonAdv _chunkListButton;

		[Specify("PlayerArrow")]
		private UISprite _playerArrow;

		[Specify("RentLegend/Count")]
		private UILabel _chunksCountLabel;

		[Specify("RentLegend/Price")]
		private UILabel _chunksPriceLabel;

		[Specify("RentLegend/YouHave")]
		private UILabel _youHaveLabel;

		private readonly IFactory<IChunkButton> _chunkButtonFactory;
		private readonly Dictionary<Vector2i, IChunkButton> _chunkButtons;
		/// <summary>
		/// Only look radii 2 to 6 are keyed; any other radius throws in Init. The grid keeps a
		/// near-constant width: radius 6 gives 13 cells of 30 (390), and radius 2 gives 5 cells of
		/// 78 (390).
		/// </summary>
		private readonly Dictionary<int, float> _lookRadiusToButtonSize = new Dictionary<int, float>
		{
			{6, 30f},
			{5, 36f},
			{4, 43f},
			{3, 56f},
			{2, 78f}
		};

		/// <summary>
		/// Orthographic size grows with the radius so the camera covers the larger area, e.g. 50
		/// for radius 2 and 130 for radius 6.
		/// </summary>
		private readonly Dictionary<int, int> _lookRadiusToCameraSize = new Dictionary<int, int>
		{
			{6, 130},
			{5, 110},
			{4, 90},
			{3, 70},
			{2, 50}
		};

		private readonly Vector3 _scale;
		private Vector2i _chunkPosition;
		private readonly IDelayedStartLauncher _delayedStartLauncher;

		public RentChunkView([Resource("Prefabs/View/Game/RentChunk", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
			IUIRootInheritor rootInheritor, IFactory<IChunkButton> chunkButtonFactory, IDelayedStartLauncher delayedStartLauncher)
			: base(obj)
		{
			_chunkButtons = new Dictionary<Vector2i, IChunkButton>();

			// Read once here and used to turn world coordinates into the local space of the UI
			// root.
			_scale = rootInheritor.Transform.localScale;

			_backButton.Clicked += OnEscapePressed;
			_rentButton.Clicked += OnRentButtonClicked;
			_chunkListButton.Clicked += OnChunkListButtonClicked;

			_titleWidget.SetAnchor(rootInheritor.Transform);
			_legendWidget.SetAnchor(rootInheritor.Transform);

			_chunkButtonFactory = chunkButtonFactory;
			// The list is created once and only cleared or refilled afterwards, so outside
			// references stay valid.
			SelectedChunks = new List<Vector2i>();

			_backButton.Background.SetAnchor(rootInheritor.Transform);
			_rentButton.Background.SetAnchor(rootInheritor.Transform);
			_chunkListButton.Background.SetAnchor(rootInheritor.Transform);

			_delayedStartLauncher = delayedStartLauncher;
		}

		public List<Vector2i> SelectedChunks { get; private set; }

		public void Init(Vector2i chunkPosition, int chunkletLookRadius, IRentableChecker rentableChecker, float playerRotation, bool restoreSelectedChunks)
		{
			// When restoring, the previous selection is kept so the deferred grid build can
			// reselect matching cells.
			if (!restoreSelectedChunks)
				SelectedChunks.Clear();

			SetMinimapCameraPosition(chunkPosition);

			_cameraTransform.GetComponent<Camera>().orthographicSize = _lookRadiusToCameraSize[chunkletLookRadius];
			// Reverses the rotation direction for the UI Z axis: a player rotation of 90 gives
			// 270.
			_playerArrow.transform.rotation = Quaternion.Euler(0, 0, 360 - playerRotation);

			// The old buttons are destroyed and the map is cleared before the new grid exists, so
			// a repeated Init does not stack grids.
			foreach (IChunkButton chunkButton in _chunkButtons.Values)
				((TestableComponent)chunkButton).Obj.Destroy();

			_chunkButtons.Clear();

			// Until this deferred build runs, _chunkButtons is empty and SetChunkRentable ignores
			// every call.
			_delayedStartLauncher.PerformAction(() => DisplayChunkButtons(chunkletLookRadius, rentableChecker, restoreSelectedChunks));
		}

		public void SetChunkRentable(Vector2i chunkPosition, ChunkRentStatus chunkRentStatus)
		{
			// Positions outside the current grid are ignored.
			if (_chunkButtons.ContainsKey(chunkPosition))
				_chunkButtons[chunkPosition].Rentability = chunkRentStatus;
		}

		private void ProcessInsufficientFunds(bool isInsufficient)
		{
			// With a store enabled, the rent button is never disabled or relabelled here.
			if (PlatformDependentConstants.StoreEnabled) 
				return;

			_rentLabel.text = isInsufficient ? LangResources.ChunkRent.NotEnoughCoins : LangResources.ChunkRent.Rent;
			_rentButton.BackgroundSprite.color = isInsufficient ? Color.grey : Color.white;
			_rentButton.collider.enabled = !isInsufficient;
		}

		public event Action<ChunkRentStatus> UnavailableChunkClicked;
		public event Action RentButtonClicked;
		public event Action ChunkListButtonClicked;

		public void UpdateRentPriceLegend(long coinsAmount, long chunkPrice, bool reset = false)
		{
			// Reset empties the list only; the buttons keep their own Selected state until the
			// next refresh.
			if (reset)
				SelectedChunks.Clear();

			_chunksCountLabel.text = string.Format(LangResources.ChunkRent.ChunksCount, SelectedChunks.Count);
			_youHaveLabel.text = string.Format(LangResources.ChunkRent.YouHave, coinsAmount);

			// For example, 3 chunks at 100 cost 300. With 250 coins the label turns red and
			// renting is disabled, a zero price stays white, and an affordable price turns green.
			var price = SelectedChunks.Count * chunkPrice;

			_chunksPriceLabel.text = string.Format(LangResources.ChunkRent.ChunksPrice, price);

			var color = Color.green;
			var insufficient = false;

			if (price == 0)
			{
				color = Color.white;
			}
			else if (price > coinsAmount)
			{
				color = Color.red;
				insufficient = true;
			}

			_chunksPriceLabel.color = color;
			ProcessInsufficientFunds(insufficient);
		}

		private void OnChunkListButtonClicked()
		{
			var handler = ChunkListButtonClicked;
			if (handler != null) handler();
		}

		protected virtual void OnRentButtonClicked()
		{
			// Rebuilding first means RentButtonClicked listeners see exactly the cells selected on
			// screen.
			RefreshSelectedChunks();

			var handler = RentButtonClicked;
			if (handler != null) handler();
		}

		private void RefreshSelectedChunks()
		{
			SelectedChunks.Clear();

			foreach (var chunkPosition in _chunkButtons.Keys)
			{
				if (_chunkButtons[chunkPosition].Selected)
					SelectedChunks.Add(chunkPosition);
			}
		}

		protected override void UpdateLocalization()
		{
			_backButton.Label.text = LangResources.Windows.Back;
			_title.text = LangResources.ChunkRent.RentChunk;
			_rentLabel.text = LangResources.ChunkRent.Rent;
			_availableLabel.text = LangResources.ChunkRent.Available;
			_selectedLabel.text = LangResources.ChunkRent.Selected;
			_yourChunkLabel.text = LangResources.ChunkRent.YourChunk;
			_occupiedLabel.text = LangResources.ChunkRent.Occupied;
			_spawnLabel.text = LangResources.ChunkRent.SpawnChunk;
			_chunkListButton.Label.text = LangResources.ChunkRent.ChunkList;
		}

		private void DisplayChunkButtons(int radius, IRentableChecker rentableChecker, bool restoreSelectedChunks)
		{
			Logger.Log(Logger.LogComponents.GUI, "DisplayChunkButtons with radius: " + radius);

			var buttonsParentTransform = new UnityTransform(_buttonsContainer);

			// Builds a (2r+1) by (2r+1) square around the centre chunk, e.g. 49 buttons for radius
			// 3; world Z maps onto the button's local Y.
			for (var i = _chunkPosition.X - radius; i <= _chunkPosition.X + radius; i++)
				for (var j = _chunkPosition.Z - radius; j <= _chunkPosition.Z + radius; j++)
				{
					var chunkPosition = new Vector2i(i, j);

					var chunkButton = _chunkButtonFactory.Create();

					// Offset from the centre times cell size: with radius 3, the cell at X+2 sits
					// at local x = 112.
					chunkButton.Initialize(buttonsParentTransform, new Vector3((i - _chunkPosition.X)*_lookRadiusToButtonSize[radius],
						(j - _chunkPosition.Z)*_lookRadiusToButtonSize[radius]), _lookRadiusToButtonSize[radius]);

					chunkButton.Rentability = rentableChecker.GetChunkRentabilityType(chunkPosition);

					// Previous selection is reapplied only when restoring; otherwise every cell
					// starts unselected.
					if (restoreSelectedChunks && SelectedChunks.Contains(chunkPosition))
						chunkButton.Selected = true;

					chunkButton.Clicked += ChunkButtonOnClicked;

					_chunkButtons[chunkPosition] = chunkButton;
				}
		}

		/// <summary>
		/// Runs for every chunk click, whatever the status, and passes that button's status after
		/// the selection list is rebuilt.
		/// </summary>
		private void ChunkButtonOnClicked(ChunkRentStatus chunkRentStatus)
		{
			RefreshSelectedChunks();

			var handler = UnavailableChunkClicked;
			if (handler != null)
				handler(chunkRentStatus);
		}

		private void SetMinimapCameraPosition(Vector2i chunkPosition)
		{
			_chunkPosition = chunkPosition;

			var worldPosition = Chunk.ToWorldPosition(chunkPosition, Vector3i.Zero);

			// Adding half the chunk size centres the camera over the chunk rather than its corner,
			// and dividing by the root scale converts the world units to local units.
			_cameraTransform.localPosition = new Vector3(worldPosition.X/_scale.x + Chunk.SIZE_X/(2*_scale.x),
				MinimapCameraHeight/_scale.y,
				worldPosition.Z/_scale.z + Chunk.SIZE_Z/(2*_scale.z));
		}
	}
}
