/*
 * Defines fixed tool material presets, each with a durability, an efficiency on proper material, a
 * damage against entities and a name, all created once in the static constructor.
 */
using JetBrains.Annotations;

namespace Planet.Model.Map.Item
{
	public class ToolMaterial
	{
		public static readonly ToolMaterial Wood;
		public static readonly ToolMaterial Stone;
		public static readonly ToolMaterial Iron;
		public static readonly ToolMaterial Emerald;
		public static readonly ToolMaterial Gold;
		public static readonly ToolMaterial Custom;

		[NotNull]
		public static readonly ToolMaterial[] AllToolMaterials;

		public ToolMaterial(short maxDurability, float efficiencyOnProperMaterial, int damageVsEntity, int enchantability, string name)
		{
			EfficiencyOnProperMaterial = efficiencyOnProperMaterial;
			MaxDurability = maxDurability;
			DamageVsEntity = damageVsEntity;
			Name = name;
		}

		static ToolMaterial()
		{
			Wood = new ToolMaterial(59, 2.0F, 0, 15, "Wood");
			Stone = new ToolMaterial(131, 4.0F, 1, 5, "Stone");
			Iron = new ToolMaterial(250, 6.0F, 2, 14, "Iron");
			Emerald = new ToolMaterial(1561, 8.0F, 3, 10, "Emerald");
			Gold = new ToolMaterial(32, 12.0F, 0, 22, "Gold");
			Custom = new ToolMaterial(0, 0.0F, 0, 0, "Custom");

			// Custom, whose values are all zero, is left out of this list, so code that iterates
			// AllToolMaterials sees only the five real materials.
			AllToolMaterials = new[] {Wood, Stone, Iron, Emerald, Gold};
		}

		public short MaxDurability { get; private set; }

		public float EfficiencyOnProperMaterial { get; private set; }

		public int DamageVsEntity { get; private set; }

		[NotNull]
		public string Name { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
