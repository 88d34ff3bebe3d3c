/*
 * One square cell on the chunk-rent minimap whose colour shows its rent status or its selection.
 * Setting Rentability or Selected recolours the cell through UpdateColor and SetButtonColor. A
 * click toggles selection only for chunks that are neither rented by another player nor a spawn
 * zone, then raises Clicked with the current status.
 */
using System;
using Planet.Enums.View;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.View.RentChunkView
{
	public class ChunkButton : RuntimeInstantiatedItem, IChunkButton
	{
		[Specify]
		private UIButtonAdv _button;

		[Specify]
		private UISprite _sprite;

		[Specify]
		private UIWidget _spriteWidget;

		/// <summary>
		/// Fill colours, one for each status plus one for a selected cell.
		/// </summary>
		private readonly Color _availableColor = new Color32(255, 255, 255, 255);
		private readonly Color _rentedByCurrentPlayerColor = new Color32(200, 200, 0, 255);
		private readonly Color _rentedByOtherPlayerColor = new Color32(150, 60, 60, 255);
		private readonly Color _selectedColor = new Color32(70, 200, 90, 255);
		private readonly Color _spawnZoneColor = new Color32(34, 12, 77, 255);
		private ChunkRentStatus _rentability;
		private bool _isSelected;

		public ChunkButton([Resource("Prefabs/View/Game/ChunkButton")] TestableGameObject obj) : base(obj)
		{
			_button.Clicked += ButtonOnClicked;

			_sprite.color = _availableColor;
		}

		public ChunkRentStatus Rentability
		{
			get { return _rentability; }
			set
			{
				_rentability = value;
				UpdateColor();
			}
		}

		public bool Selected
		{
			get { return _isSelected; }
			set
			{
				_isSelected = value;

				// While selected, the selection colour overrides the status colour; deselecting
				// falls back to the status colour.
				if (_isSelected)
					SetButtonColor(_selectedColor);
				else
					UpdateColor();
			}
		}

		public event Action<ChunkRentStatus> Clicked;

		public void Initialize(ITransform buttonsContainer, Vector3 position, float size)
		{
			// Position is local to the container, and size sets the sprite widget's scale.
			Initialize(buttonsContainer, Obj.name);
			_spriteWidget.SetVector2Scale(size);
			Obj.Transform.LocalPosition = position;
		}

		private void ButtonOnClicked()
		{
			if (_rentability != ChunkRentStatus.RentedByOtherPlayer
				&& _rentability != ChunkRentStatus.SpawnZone)
				Selected = !_isSelected;

			// Copying the delegate first means an unsubscribe between the check and the call
			// cannot cause a null invocation.
			var handler = Clicked;
			if (handler != null)
				handler(_rentability);
		}

		/// <summary>
		/// Every button state gets the same colour, so hover, press and disable do not visibly
		/// change the cell.
		/// </summary>
		private void SetButtonColor(Color color)
		{
			_sprite.color = color;

			_button.SelectedColor = color;
			_button.disabledColor = color;
			_button.hover = color;
			_button.pressed = color;
			_button.defaultColor = color;
		}

		private void UpdateColor()
		{
			switch (_rentability)
			{
				case ChunkRentStatus.AvailableForRent:
					SetButtonColor(_availableColor);
					break;

				// Statuses that cannot be chosen clear the selection flag, so the view that reads
				// Selected skips these cells.
				case ChunkRentStatus.RentedByCurrentPlayer:
					_isSelected = false;
					SetButtonColor(_rentedByCurrentPlayerColor);
					break;

				case ChunkRentStatus.RentedByOtherPlayer:
					_isSelected = false;
					SetButtonColor(_rentedByOtherPlayerColor);
					break;

				case ChunkRentStatus.SpawnZone:
					_isSelected = false;
					SetButtonColor(_spawnZoneColor);
					break;

				default:
					// An undefined enum value throws rather than leaving the cell in its old
					// colour.
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
