/*
 * Describes wooden planks in four kinds chosen by metadata. Each kind has its own atlas texture
 * and localised name, and metadata past the end falls back to kind 0. PlanksNames is static, so
 * UpdateLocalization on any instance refills the names that every planks block returns.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WoodenPlanksBlock : Block
    {
        private readonly Rect[] _textures = new Rect[4];

        public WoodenPlanksBlock(byte id)
            : base(id, BlockMaterial.Wood)
        {
        }

        public static string[] PlanksTypes = new[]
        {
            LangResources.Blocks.WoodOakPlanks,
            LangResources.Blocks.WoodSprucePlanks,
            LangResources.Blocks.WoodBirchPlanks,
            LangResources.Blocks.WoodJunglePlanks
        };

        public static string[] PlanksNames = new String[PlanksTypes.Length];

        private static readonly string[] TexturesName = new[]
        {
            "wood",
            "wood_spruce",
            "wood_birch",
            "wood_jungle"
        };

        public override Rect GetFace(CubeFace face,
            CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Example: metadata 2 gives _textures[2], and metadata 9 gives _textures[0].
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override int SubBlocksCount
        {
            get { return 4; }
        }

        public override string GetName(byte metaData = 0)
        {
            // PlanksNames has the same length as PlanksTypes, so one bound check covers both.
            // Names are null until UpdateLocalization runs.
            return PlanksTypes.Length > metaData ? PlanksNames[metaData] : PlanksNames[0];
        }

        public override string GetDisplayName(byte metaData = 0)
        {
            return GetName(metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < PlanksTypes.Length; i++)
            {
                // TexturesName follows the same order as PlanksTypes.
                _textures[i] = atlasResources.GetBlockTextureRect(TexturesName[i]);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < PlanksTypes.Length; i++)
            {
                PlanksNames[i] = LangResources.Get(PlanksTypes[i], "Blocks");
            }
        }
    }
}
