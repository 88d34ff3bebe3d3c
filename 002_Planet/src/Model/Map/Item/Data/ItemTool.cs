/*
 * Abstract base for tools that takes durability and entity damage from a tool material and limits
 * stacks to one.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public abstract class ItemTool : Item
    {

        protected ItemTool(short id, int baseDamage, ToolMaterial toolMaterial) : base(id)
        {
            ToolMaterial = toolMaterial;
            MaxDurability = toolMaterial.MaxDurability;
            MaxStackSize = 1;
            // Attack damage adds the material's bonus to the base, e.g. a base of 4 and a bonus of
            // 2 give 6.
            Damage = baseDamage + toolMaterial.DamageVsEntity;
        }

        public virtual int Damage { get; private set; }
        public ToolMaterial ToolMaterial { get; private set; }

        public override float GetStrengthVsBlock(Block.Block block)
        {
            return 1f;
        }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0, 0.5f, 0); }
        }
    }
}
