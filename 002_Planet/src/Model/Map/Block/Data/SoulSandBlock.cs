/*
 * Plain block with sand material and nothing beyond its id.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
	public class SoulSandBlock : Block
	{
		public SoulSandBlock(byte id) : base(id, BlockMaterial.Sand) {}
	}
}
