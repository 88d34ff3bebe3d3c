/*
 * Axe weapon that breaks some blocks at its tool material's full efficiency: any block whose
 * Material is the Wood preset, compared by reference, or whose id is in a fixed set. Other blocks,
 * and null, fall back to ItemWeapon's strength. The remaining members return fixed offsets and
 * rotations for displaying the axe.
 */
using System.Collections.Generic;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemAxe : ItemWeapon
    {
        /// <summary>
        /// The HashSet makes each per-block id lookup constant time.
        /// </summary>
        private static readonly HashSet<byte> BlocksEffectiveAgainst = new HashSet<byte>
            {
                5,//WoodBlock
                47,//Bookshelf
                17,//TreeTrunk
                54,//Chest
                43,//DoubleSlab
                44,//Slab
                86,//Pumpkin
                91//JackOLantern
            };

        public ItemAxe(short id, ToolMaterial toolMaterial)
            : base(id, 3, toolMaterial)
        {
        }

        public override float GetStrengthVsBlock(Block.Block block)
        {
            if (block != null)
            {
                // Because Material is compared by reference, blocks using other presets such as
                // WoodDoor qualify only through the id set.
                if (block.Material == BlockMaterial.Wood || BlocksEffectiveAgainst.Contains(block.Id))
                {
                    return ToolMaterial.EfficiencyOnProperMaterial;
                }
            }

            return base.GetStrengthVsBlock(block);
        }

        public override Vector3 DroppableItemCorrectionRotate
        {
            get
            {
                return new Vector3(-30, -100f, 180f);
            }
        }

        public override Vector3 EnemyItemOffset
        {
            get
            {
                return new Vector3(0, -0.66f, 0.37f);
            }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get
            {
                return new Vector3(90, 0, 0);
            }
        }

        public override Vector3 ArmorWindowItemOffset
        {
            get
            {
                return new Vector3(0, -0.69f, 0.39f);
            }
        }
    }
}
