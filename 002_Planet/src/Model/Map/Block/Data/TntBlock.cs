/*
 * TNT block with separate top, bottom and side textures. Every face other than top and bottom,
 * including any face value not named, gets the side rect.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class TntBlock : Block
	{
		public TntBlock(byte id) : base(id, BlockMaterial.Tnt) {}
		private Rect _textureTop, _textureBottom, _textureSide;

		public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
		{
			return face == CubeFace.Top ? _textureTop :
				face == CubeFace.Bottom ? _textureBottom : _textureSide;
		}

		/// <summary>
		/// Until this runs, GetFace returns default Rect values.
		/// </summary>
		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			_textureTop = atlasResources.GetBlockTextureRect("tnt_top");
			_textureSide = atlasResources.GetBlockTextureRect("tnt_side");
			_textureBottom = atlasResources.GetBlockTextureRect("tnt_bottom");
		}
	}
}
