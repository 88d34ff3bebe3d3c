/*
 * Draws the block selection cursor and its break animation. Show switches between a plain cursor
 * material and a break material. For the break, a System.Timers.Timer steps through the "break_"
 * sprites of the block atlas by moving the material's texture offset. Timer ticks arrive on a
 * worker thread, so the sprite rectangle is looked up there and the offset is applied on the main
 * thread through the thread controller. Hide disables the cursor, stops the timer and rewinds the
 * frame.
 */
using System.Timers;
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Model.Atlas;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game
{
	public class CubeCursor : TestableComponent, ICubeCursor
	{
		private const int SpriteCount = 10;

		[Specify]
		private MeshRenderer _meshRenderer;
		private readonly IAtlasResources _atlasResources;
		private readonly Material _breakCursorMaterial;
		private readonly Material _cubeCursorMaterial;
		private readonly Timer _timer = new Timer();
		private readonly IThreadController _threadController;
		private int _frame;

		public CubeCursor([Resource("Prefabs/Map/CubeCursor")] TestableGameObject obj, IAtlasResources atlasResources, IThreadController threadController) : base(obj)
		{
			this._atlasResources = atlasResources;
			this._threadController = threadController;
			this._breakCursorMaterial = Resources.Load("Materials/Cursor/BreakCursor", typeof(Material)) as Material;
			this._cubeCursorMaterial = Resources.Load("Materials/Cursor/CubeCursor", typeof(Material)) as Material;
			this._timer.Elapsed += this.TimerElapsed;
		}

		public void Hide()
		{
			Enabled = false;
			this.Stop();
			this._frame = 0;
		}

		public void Show(bool @break, float breakTime)
		{
			this.Enabled = true;
			if (@break)
			{
				this.Stop();
				this._frame = 0;
				this._meshRenderer.sharedMaterial = this._breakCursorMaterial;
				// The first sprite is shown at once and _frame moves to 1, so the first timer tick
				// shows the next sprite.
				Rect textureRect = this._atlasResources.GetBlockTextureRect("break_" + this._frame++);
				this._meshRenderer.sharedMaterial.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);

				// The break time is spread over the sprites: breakTime 1 gives 1 / 10 = 0.1 s,
				// which Start turns into a 100 ms timer interval.
				this.Start(breakTime / SpriteCount);
			}
			else
			{
				this._meshRenderer.sharedMaterial = this._cubeCursorMaterial;
			}
		}

		private void TimerElapsed(object sender, ElapsedEventArgs e)
		{
			var textureRect = this._atlasResources.GetBlockTextureRect("break_" + this._frame++);
			this._threadController.AddTaskToMainThread(() =>
			{
				this._meshRenderer.sharedMaterial.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);
				// _frame goes back to 0 after frame 9, so the animation loops until Stop or Hide.
				if (this._frame > SpriteCount - 1)
					this._frame = 0;
			}, false, TaskType.Default);
		}

		private void Start(float time)
		{
			this._timer.Interval = time * 1000;
			this._timer.Start();
		}

		private void Stop()
		{
			this._timer.Stop();
		}
	}
}
