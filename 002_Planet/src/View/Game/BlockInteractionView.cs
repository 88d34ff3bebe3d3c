/*
 * Moves a cube cursor onto the targeted block, sized and centred from the block's own geometry,
 * and shows it unless the block is indestructible. The last highlighted position is remembered, so
 * repeated calls for the same block only restart the break animation. HideBlockHighlighting clears
 * that memory and hides the cursor.
 */
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Uniject;

namespace Planet.View.Game
{
	public class BlockInteractionView : IBlockInteractionView
	{
		private readonly IMap _map;
		private Vector3i _oldSelectPosition;
		private readonly IBlockSet _blockSet;
		private readonly ICubeCursor _cubeCursor;

		public BlockInteractionView(ICubeCursor cubeCursor, IMap map, IBlockSet blockSet)
		{
			this._cubeCursor = cubeCursor;
			this._map = map;
			this._blockSet = blockSet;

			this._cubeCursor.Hide();
		}

		public void HighlightBlock(Vector3i position, float breakTime = 1, bool showBreak = false)
		{
			BlockData blockData = this._map.GetBlockData(position);

			// Stub entries are skipped and leave any current highlight as it is.
			if (blockData.IsStub)
				return;

			if (this._oldSelectPosition != position)
			{
				Block block = this._blockSet[blockData.Id];
				if (block == null)
					return;
				this._cubeCursor.SetLocalScale(block.GetCursorSize(blockData.Metadata, this._map, position));
				this._cubeCursor.SetPosition(Vector3i.Map2UnityPosition(position) + block.GetCenterOffset(blockData.Metadata, this._map, position));
				// Hiding first stops any break animation on the old block. It also zeroes the
				// remembered position, so the new position is stored only afterwards.
				this.HideBlockHighlighting();
				if (!blockData.IsIndestructible)
				{
					this._cubeCursor.Show(showBreak, breakTime);
				}

				this._oldSelectPosition = position;
			}
			else if (showBreak && !blockData.IsIndestructible)
			{
				this._cubeCursor.Show(true, breakTime);
			}
		}

		public void HideBlockHighlighting()
		{
			this._oldSelectPosition = Vector3i.Zero;
			this._cubeCursor.Hide();
		}
	}
}
