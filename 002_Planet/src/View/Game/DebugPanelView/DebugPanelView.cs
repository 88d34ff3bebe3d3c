/*
 * Debug overlay showing the frame rate and thread task counts, anchored above the hotbar. In
 * non-debug builds the constructor destroys its object and skips all setup. Each frame, Update
 * adds up instant frame rates. About once a second it prints their average in a warning colour and
 * starts a new window. A double-click on the collider toggles visibility by making the background
 * and labels transparent, and the choice is saved in PlayerPrefs under "DEBUG_INFO".
 */
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.DebugPanelView
{
	internal class DebugPanelView : View, IDebugPanelView
	{
		private readonly Color _initialBackgroundColor;
		private readonly Color _initialLabelColor;
		private float _lastTime;
		private float _accum;
		private float _fps;
		private int _frames;

		[Specify("Background")]
		private UISprite _backgroundSprite;
		[Specify("ColliderWidget")]
		private UIWidget _colliderWidget;
		[Specify("FPSLabel")]
		private UILabel _fpsLabel;
		[Specify("PoolsLabel")]
		private UILabel _poolsLabel;
		[Specify("ThreadsLabel")]
		private UILabel _threadsLabel;

		private readonly Color _transparentColor = new Color(0f, 0f, 0f, 0f);
		private bool _enabled = true;

		public DebugPanelView([Resource("Prefabs/View/Game/DebugPanel", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, Planet.View.Game.HotbarView.IHotbarView hotbarView) : base(obj)
		{
			if (!Debug.isDebugBuild)
			{
				this.Obj.Destroy();
				return;
			}

			this._poolsLabel.gameObject.SetActive(false);

			this._backgroundSprite.SetUnifiedAnchor(hotbarView.Widget.cachedTransform, new[] { 0, 0, 0, 30 }, NGUIExtensions.AnchorRelative.LeftRightTop);

			UIEventListener.Get(this._colliderWidget.gameObject).onDoubleClick += a => this.BackgroundOnDoubleClick();

			this._initialBackgroundColor = this._backgroundSprite.color;
			this._initialLabelColor = this._fpsLabel.color;
			// A stored 0 starts the panel hidden; a missing key defaults to 1, so the panel is
			// shown.
			if (PlayerPrefs.GetInt("DEBUG_INFO", 1) == 0)
			{
				this.SetEnabled(false);
			}
		}

		public void Update(int tasksCount, int runAlways, int high, int normal, int belowNormal)
		{
			this._threadsLabel.text = string.Format("Tasks: {0}, {1}, {2}, {3}, {4}", tasksCount, runAlways, high, normal, belowNormal);
		}

		public override void Update()
		{
			// While the panel is hidden no frame rate is measured, so _lastTime and the running
			// sums keep their old values.
			if (!this._enabled)
				return;
			// Example: 60 frames with deltaTime 1/60 and timeScale 1 add 60 each, so _accum is
			// 3600 and _fps is 3600 / 60 = 60.
			this._accum += Time.timeScale / Time.deltaTime;
			++this._frames;
			this._fps = this._accum / this._frames;

			if (Time.time - this._lastTime < 1f)
				return;
			this._lastTime = Time.time;
			this._fpsLabel.color = (this._fps < 10 ? Color.red : this._fps < 29.9 ? Color.yellow : Color.white);
			this._fpsLabel.text = string.Format("FPS: {0:F1}", this._fps);
			// Resetting the sums after printing makes each shown value an average over roughly the
			// last second only.
			this._accum = 0;
			this._frames = 0;
		}

		private void BackgroundOnDoubleClick()
		{
			this.SetEnabled(!this._enabled);
			PlayerPrefs.SetInt("DEBUG_INFO", this._enabled ? 1 : 0);
		}

		private void SetEnabled(bool enable)
		{
			this._enabled = enable;
			this._backgroundSprite.color = this._enabled ? this._initialBackgroundColor : this._transparentColor;
			this._fpsLabel.color = this._enabled ? this._initialLabelColor : this._transparentColor;
			this._poolsLabel.color = this._enabled ? this._initialLabelColor : this._transparentColor;
			this._threadsLabel.color = this._enabled ? this._initialLabelColor : this._transparentColor;
		}

		public override void OnDestroy()
		{
			this.OnDestroyed();
		}
	}
}
