/*
 * A cross pane of iron bars that keeps three cuts of its texture: the full tile, a half-width tile
 * and a slim strip. The front and back faces get the full or half cut depending on which of the
 * four neighbours connect. Every other face gets the slim strip.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class IronBars : CrossPaneBlock
    {
        public IronBars(byte id, BlockMaterial material) : base(id, material)
        {
        }

        private Rect _texture;
        private Rect _halfTexture;
        private Rect _slimTexture;

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
            _halfTexture = atlasResources.GetBlockTextureRect(TextureName).Scale(0.5f, 1f);
            // The slim strip is ThicknessBlock wide and moved by Translate. The half cut is half
            // width at full height.
            _slimTexture = atlasResources.GetBlockTextureRect(TextureName).Scale(ThicknessBlock, 1f).Translate(14, 0);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                    return _texture;

                default:
                    return _slimTexture;
            }
        }

        public override Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            // The random value in 0..0.1, minus ParticleFaceAdjustFactor and clamped to
            // 0..MaxParticleFaceOffset, is added equally to x and y.
            var rand = MathU.Clamp((float) Rnd.NextDouble()/10 - ParticleFaceAdjustFactor, 0, MaxParticleFaceOffset);

            return new Vector2(GetPreviewFace(CubeFace.Front, metaData).x + rand,
                GetPreviewFace(CubeFace.Front, metaData).y + rand);
        }

        /// <summary>
        /// For front and back faces: zero or four neighbours give the full cut, and one neighbour
        /// gives the half cut. Front with north plus south, or back with west plus east, gives
        /// half. The opposite pairing gives full. Two adjacent neighbours forming an L give half.
        /// Example: with north, south and east connected, the front gets half and the back gets
        /// full through the pair checks.
        /// </summary>
        public override Rect GetTexture(CubeFace face, CrossPaneNeighbor neighbor)
        {
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                    if (neighbor.NeighborsCount == 0 || neighbor.NeighborsCount == 4) return _texture;
                    if (neighbor.NeighborsCount == 1) return _halfTexture;

                    if (face == CubeFace.Front && (neighbor.North + neighbor.South == 2) ||
                        face == CubeFace.Back && (neighbor.West + neighbor.East == 2))
                        return _halfTexture;

                    if (face == CubeFace.Back && (neighbor.North + neighbor.South == 2) ||
                        face == CubeFace.Front && (neighbor.West + neighbor.East == 2))
                        return _texture;

                    if (neighbor.North + neighbor.West == 2 ||
                        neighbor.West + neighbor.South == 2 ||
                        neighbor.South + neighbor.East == 2 ||
                        neighbor.East + neighbor.North == 2)
                        return _halfTexture;

                    return _texture;
            }

            return _slimTexture;
        }
    }
}
