using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
	public class StoneBlock : Block
	{
		/// <summary>
		/// Plain rock-material block.
		/// </summary>
		public StoneBlock(byte id) : base(id, BlockMaterial.Rock) {}
	}
}
