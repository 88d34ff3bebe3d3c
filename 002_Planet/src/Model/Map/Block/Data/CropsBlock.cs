/*
 * Describes growing crops drawn by the grid builder, whose size and texture depend on a growth
 * stage derived from metadata. Size and Textures are virtual so subclasses can swap in shorter
 * tables. GetStateIndex adapts the metadata to whichever table length is in use, and GetSize and
 * GetFace both index through it.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class CropsBlock : FlowerBlock
    {
        public CropsBlock(byte id)
            : base(id)
        {
            IsTransparent = true;
        }

        protected virtual Vector3[] Size
        {
            get {
				return _size;
			}
        }

        protected virtual Rect[] Textures
        {
            get {
				return _textures;
			}
        }

		/// <summary>
		/// Eight stages, with heights rising from 0.15 to 0.98 on a fixed 0.9 footprint.
		/// </summary>
		private readonly Vector3[] _size = {
			new Vector3(0.9f, 0.15f, 0.9f), 
			new Vector3(0.9f, 0.2f, 0.9f),
			new Vector3(0.9f, 0.4f, 0.9f),
			new Vector3(0.9f, 0.5f, 0.9f), 
			new Vector3(0.9f, 0.7f, 0.9f),
			new Vector3(0.9f, 0.88f, 0.9f),
			new Vector3(0.9f, 0.9f, 0.9f), 
			new Vector3(0.9f, 0.98f, 0.9f)
		};
		
		/// <summary>
		/// An offset of 0.05 on x and z centres the 0.9 footprint: 0.05 + 0.9 + 0.05 = 1.
		/// </summary>
		private readonly Vector3 _centerOffset = new Vector3(0.05f, 0, 0.05f);		
		private readonly Rect[] _textures = new Rect[8];

		
		public override void InitBuilder(Builder.IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateGridBuilder();
        }

        public virtual int GetStateIndex(byte metaData)
        {
            // With eight textures, the metadata is the stage index itself.
            if (Textures.Length == 8)
            {
                return metaData;
            }

            // Otherwise stages are halved: 0 and 1 give 0, 2 and 3 give 1, and 4 and 5 give 2. A
            // value of 6 is first changed to 5 so it also gives 2, and 7 or above gives 3.
            if (metaData < 7)
            {
                if (metaData == 6)
                {
                    metaData = 5;
                }

                return metaData >> 1;
            }

            return 3;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size[GetStateIndex(metaData)];
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return _centerOffset;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return Textures[GetStateIndex(metaData)];
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            var hitBlock = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);

            // The crop can only be placed on the top side of a block whose Id is 60; a null hit
            // block fails the check.
            return base.CanBePlaced(map, side, hitPosition) && side == CardinalDirections.Top && hitBlock != null && hitBlock.Id == 60;
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            // Fills only this class's private eight-entry table with crops_0 to crops_7. A
            // subclass with its own Textures table must fill that table itself.
            for (var i = 0; i < _textures.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect("crops_" + i);
            }
        }
    }
}
