/*
 * CrossBlock subclass with grass material, adding nothing beyond its id.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
	public class SugarCaneBlock : CrossBlock
	{
		public SugarCaneBlock(byte id) : base(id, BlockMaterial.Grass) {}
	}
}
