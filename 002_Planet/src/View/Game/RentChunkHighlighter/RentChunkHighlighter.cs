/*
 * Places, shows and hides a marker over a single map chunk.
 */
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.RentChunkHighlighter
{
	public class RentChunkHighlighter : TestableComponent, IRentChunkHighlighter
	{
		public RentChunkHighlighter([Resource("Prefabs/Map/RentChunkHighlighter", ScenePath = "RentChunkHighlighter")]TestableGameObject obj)
			: base(obj)
		{
		}

		public bool IsDisplayed { get; private set; }

		public void Show(Vector2i position)
		{
			// Chunks are 16 units wide, and the marker sits at the chunk's centre one unit up:
			// chunk (2, 3) gives (40, 1, 56).
			Obj.Transform.Position = new Vector3(position.X*16 + 8, 1, position.Z*16 + 8);
			IsDisplayed = true;
			Obj.SetActive(IsDisplayed);
		}

		public void Hide()
		{
			IsDisplayed = false;
			Obj.SetActive(IsDisplayed);
		}
		
		public void Destroy()
		{
			Obj.Destroy();
		}
	}
}
