/*
 * Shows a dialog about another player and reports the button pressed together with that player's
 * id. The view supplies the id; it is filled either from an id and a name, or from enemy info plus
 * the skin pack and offset looked up by the enemy's skin id. The base dialog controller handles
 * closing, and this class adds the id to its result.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums.View;
using Planet.Model.Network.Multiplayer;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Windows.TeleportToPlayerWindow;
using UnityEngine;

namespace Planet.Controller.Game.Windows.TeleportToPlayerWindow
{
	internal class TeleportToPlayerWindowController : DialogWindowController, ITeleportToPlayerWindowController
	{
		private readonly ITeleportToPlayerWindowView _view;
		private readonly ISkinService _skinService;
		
		private Action<WindowButtonType, long> _closed;

		public TeleportToPlayerWindowController(
			ITeleportToPlayerWindowView view, 
			IViewStack viewStack, 
			IModalViewStack modalViewStack,
			ISkinService skinService,
			IAdsToolsController adsToolsController)
		: base(viewStack, view, modalViewStack, adsToolsController)
		{
			_view = view;
			_skinService = skinService;
		}

		public event Action<WindowButtonType, long> Closed
		{
			add
			{
				// Each subscription replaces the previous handler.
				_closed = null;
				_closed += value;
			}
			remove { _closed -= value; }
		}

		public void Show(long playerId, string playerName)
		{
			_view.SetParameters(playerId, playerName);
			ShowView();
		}

		public void Show(Couple<EnemyInfo, Vector2i> enemyInfo)
		{
			// The skin lookup runs before the view is filled, so the view gets the enemy info and
			// its skin data together.
			var packAndOffset = _skinService.GetSkinPackAndOffsetBySkinId(enemyInfo.First.SkinId);

			_view.SetParameters(enemyInfo, packAndOffset);
			ShowView();
		}

		protected virtual void OnClosed(WindowButtonType windowButtonType, long playerId)
		{
			var handler = _closed;
			if (handler != null)
			{
				handler(windowButtonType, playerId);
			}
		}

		protected override void ViewOnClosed(WindowButtonType windowButtonType)
		{
			// Base handling runs first; the view's target id is read afterward and sent with the
			// button.
			base.ViewOnClosed(windowButtonType);
			OnClosed(windowButtonType, _view.TargetPlayerId);
		}
	}
}
