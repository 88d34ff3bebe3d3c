/*
 * Plain block with sponge material and nothing beyond its id.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
	public class SpongeBlock : Block
	{
		public SpongeBlock(byte id) : base(id, BlockMaterial.Sponge) {}
	}
}
