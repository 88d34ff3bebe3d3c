/*
 * In-game menu shared by the survival and creative variants. The constructor wires the back, quit
 * and chunk list buttons, plus each optional button whose flag EnabledButtons sets, and turns
 * every click into a ButtonClicked event. The menu height is known only after NGUI lays out the
 * buttons, which the quit button's background change signals. Until then SetOffset stores the
 * requested ad offset, and it replays that offset once the height is measured. It then shifts the
 * menu away from an ad while keeping it on screen.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.GameMenu
{
	public abstract class GameMenuView : OffsettableView, IGameMenuView
	{
		[Specify("BlockingCollider")]
		private UIWidget _blockingCollider;
		[Specify("Background")]
		private UISprite _background;
		[Specify("Content" )]
		private UITablePositioned _buttons;

		[Specify("Content/1.BackToGameButton" )]
		private UIButtonAdv _backGameButton;
		[Specify("Content/0.Label")]
		private UILabel _label;
		[Specify("Content/6.OptionsButton")]
		private UIButtonAdv _optionsButton;
		[Specify("Content/4.Map")]
		private UIButtonAdv _mapButton;
		[Specify("Content/5.PlayersListButton")]
		private UIButtonAdv _playerListButton;
		[Specify("Content/3.BuyChunkButton" )]
		private UIButtonAdv _rentChunkButton;
		[Specify("Content/7.RespawnButton")]
		private UIButtonAdv _respawnButton;
		[Specify("Content/2.RentedChunksButton")]
		private UIButtonAdv _rentedChunkListButton;
		[Specify("Content/8.QuitButton")]
		private UIButtonAdv _quitButton;

		private int _height;

		private Couple<int, AdsManager.OffsetDirection> _offset;

		protected GameMenuView(TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj)
		{
			this._backGameButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.Back);
			this._quitButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.Quit);
			this._rentedChunkListButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.ChunkList);
			// EnabledButtons is read inside the base constructor, so an override must return a
			// value that needs none of the subclass's own fields.
			if ((this.EnabledButtons & GameMenuButtonType.PlayerList) != 0)
			{
				this._playerListButton.Enabled = true;
				this._playerListButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.PlayerList);
			}
			else
			{
				this._playerListButton.Enabled = false;
			}
			if ((this.EnabledButtons & GameMenuButtonType.Suicide) != 0)
			{
				this._respawnButton.Enabled = true;
				this._respawnButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.Suicide);
			}
			else
			{
				this._respawnButton.Enabled = false;
			}
			if ((this.EnabledButtons & GameMenuButtonType.Map) != 0)
			{
				this._mapButton.Enabled = true;
				this._mapButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.Map);
			}
			else
			{
				this._mapButton.Enabled = false;
			}
			if ((this.EnabledButtons & GameMenuButtonType.RentChunk) != 0)
			{
				this._rentChunkButton.Enabled = true;
				this._rentChunkButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.RentChunk);
			}
			else
			{
				this._rentChunkButton.Enabled = false;
			}
			if ((this.EnabledButtons & GameMenuButtonType.Options) != 0)
			{
				this._optionsButton.Enabled = true;
				this._optionsButton.Clicked += () => this.OnButtonClicked(GameMenuButtonType.Options);
			}
			else
			{
				this._optionsButton.enabled = false;
			}
			this._blockingCollider.SetUnifiedAnchor(uiRoot.Transform);
			this._quitButton.BackgroundSprite.onChange += this.QuitButtonBackgroundOnChange;
			UIEventListener.Get(this._blockingCollider.gameObject).onClick += go => this.OnButtonClicked(GameMenuButtonType.Back);
		}

		public event Action<GameMenuButtonType> ButtonClicked;

		public void Initialize(bool showChunkListButton)
		{
			if (this._rentedChunkListButton.Enabled == showChunkListButton)
				return;

			// Toggling the button changes the table height. The height is zeroed so SetOffset
			// defers again, and the quit button handler is attached again to measure the new
			// layout.
			this._quitButton.BackgroundSprite.onChange += this.QuitButtonBackgroundOnChange;
			this._height = 0;

			this._rentedChunkListButton.Enabled = showChunkListButton;
			this._buttons.repositionNow = true;
		}

		protected abstract GameMenuButtonType EnabledButtons { get; }

		protected override void UpdateLocalization()
		{
			this._backGameButton.Text = LangResources.Common.BackToGame;
			this._mapButton.Text = LangResources.Common.Map;
			this._playerListButton.Text = LangResources.Common.PlayersList;
			this._optionsButton.Text = LangResources.Common.Options;
			this._quitButton.Text = LangResources.Common.QuitToTitle;
			this._respawnButton.Text = LangResources.Common.Respawn;
			this._rentChunkButton.Text = LangResources.ChunkRent.RentChunk;
			this._rentedChunkListButton.Text = LangResources.ChunkRent.ChunkList;
			this._label.text = LangResources.Game.GameMenu;
		}

		private void OnButtonClicked(GameMenuButtonType buttonType)
		{
			if (this.ButtonClicked != null)
				this.ButtonClicked(buttonType);
		}

		public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
		{
			// A height of 0 means the buttons have not been measured yet. The latest offset is
			// kept, and QuitButtonBackgroundOnChange applies it later.
			if (this._height == 0)
			{
				//hasn't recalculated
				this._offset = new Couple<int, AdsManager.OffsetDirection>(offset, offsetDirection);
				return;
			}
			this._offset = null;

			int newY;
			int halfHeigth = (MathU.FloorToInt(this._height*0.5f));
			int halfScreenHeight = MathU.FloorToInt(Tools.Tools.NGUIScreenResolution.y*0.5f);
			// topPosition is the centre Y that puts the menu's top edge at the screen top.
			// Example: a screen height of 720 and a menu height of 400 give 360 - 200 = 160.
			int topPosition = halfScreenHeight - halfHeigth;
			switch (offsetDirection)
			{
				case AdsManager.OffsetDirection.Top:
					// This centre puts the menu's top edge exactly offset units below the screen
					// top. A result above the current Y would raise the menu, so it is ignored.
					newY = topPosition - offset;
					if (newY > this.Obj.Transform.LocalPosition.y)
						return;
					// needOffset is the gap between the menu's bottom edge and the screen bottom.
					// A negative gap pins the bottom edge to the screen bottom; otherwise the menu
					// drops by half the gap. With topPosition 160, offset 200 gives newY -40, a
					// gap of 120 and a final Y of -100.
					int needOffset = topPosition + newY;
					if (needOffset < 0)
						newY = -topPosition;
					else
						newY -= MathU.FloorToInt(needOffset*0.5f);
					break;
				case AdsManager.OffsetDirection.Bottom:
					// Mirror case: this centre puts the bottom edge offset units above the screen
					// bottom, and a result below the current Y is ignored.
					newY = offset - topPosition;
					if (newY < this.Obj.Transform.LocalPosition.y)
						return;
					// maxY is the menu's top edge. Past the screen top, the top edge is pinned
					// there; otherwise the menu rises by half the gap above it, so offset 200
					// gives 40 + 60 = 100.
					int maxY = halfHeigth + newY;
					if (maxY > halfScreenHeight)
						newY = topPosition;
					else
						newY += MathU.FloorToInt((topPosition - newY)*0.5f);
					break;
				case AdsManager.OffsetDirection.None:
					return;
				default:
					throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
			}
			this.Obj.Transform.LocalPosition = new Vector3(this.Obj.Transform.LocalPosition.x, newY, this.Obj.Transform.LocalPosition.z);
		}

		protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
		{
			return null;
		}

		public IList<IReleasable> Release()
		{
			this.ButtonClicked = null;
			this.Obj.Destroy();
			return null;
		}

		private void QuitButtonBackgroundOnChange()
		{
			// The background is detached from its anchor so that its height can be set to the
			// measured button table height plus 14.
			this._background.SetAnchor((Transform)null);
			this._height = (int) (NGUIMath.CalculateRelativeWidgetBounds(this._buttons.transform).size.y + 14);
			this._background.height = this._height;

			if (this._offset != null)
			{
				this.SetOffset(this._offset.First, this._offset.Second);
			}

			// Setting onChange to null drops every handler on that sprite, so the measurement runs
			// only once until Initialize attaches it again.
			this._quitButton.BackgroundSprite.onChange = null;
		}
	}
}
