/*
 * Describes a crop with four growth stages instead of the base crop's eight. It supplies its own
 * size and texture tables through the overridden properties.
 */
using System;
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class CarrotBlock : CropsBlock
    {
        /// <summary>
        /// Heights grow from 0.22 to 0.78 while the 0.9 footprint stays the same.
        /// </summary>
        private readonly Vector3[] _size = {
			new Vector3(0.9f, 0.22f, 0.9f),
			new Vector3(0.9f, 0.38f, 0.9f),
			new Vector3(0.9f, 0.55f, 0.9f),
			new Vector3(0.9f, 0.78f, 0.9f)
		};

        /// <summary>
        /// Because this table has four entries, CropsBlock.GetStateIndex folds metadata into stages
        /// 0 to 3.
        /// </summary>
        private readonly Rect[] _textures = new Rect[4];

        public CarrotBlock(byte id)
            : base(id)
        {
        }

        protected override Vector3[] Size
        {
            get { return _size; }
        }

        protected override Rect[] Textures
        {
            get { return _textures; }
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < _textures.Length; i++)
            {
                // Fills the table with carrots_0 to carrots_3.
                _textures[i] = atlasResources.GetBlockTextureRect("carrots_" + i);
            }
        }
    }
}
