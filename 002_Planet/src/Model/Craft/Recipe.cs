/*
 * Describes one recipe: its result stack, the component stacks it consumes, its group and tool,
 * and whether item damage must match. CanBeCrafted tests the components against a player
 * inventory. Description builds a localized text key from the prefix and the result item's id.
 */
namespace Planet.Model.Craft
{
    using System.Collections.Generic;
    using Planet.Controller.Inventory;
    using Planet.Enums;
    using Planet.Model.Map.Item;
    using Planet.Tools;

    /// <summary>
    /// A crafting or furnace recipe. The description is the Recipes sheet text under the key
    /// prefix + result item id.
    /// </summary>
    public class Recipe : IRecipe
    {
        /// <summary>
        /// Only read by RequiresWorkbench, which compares it with CraftingTool.Workbench.
        /// </summary>
        private readonly CraftingTool _craftingTool;
        private readonly string _descriptionPrefix;

        /// <summary>
        /// Components keeps the array passed in. Because the parameter is params, a caller may pass
        /// no components, and CanBeCrafted then returns true.
        /// </summary>
        public Recipe(ItemStack result, CraftGroup craftGroup, CraftingTool craftingTool, string descriptionPrefix, int recipeId,
            bool checkMetadata, params ItemStack[] components)
        {
            CraftingResult = result;
            CraftGroup = craftGroup;
            _craftingTool = craftingTool;
            _descriptionPrefix = descriptionPrefix;
            RecipeId = recipeId;
            CheckMetadata = checkMetadata;
            Components = components;
        }

        /// <summary>
        /// Furnace form: a single component, group None, recipe id 0, and damage ignored when
        /// matching.
        /// </summary>
        public Recipe(ItemStack result, string descriptionPrefix, ItemStack component)
            : this(result, CraftGroup.None, CraftingTool.Furnace, descriptionPrefix, 0, false, component)
        {
        }

        public bool RequiresWorkbench { get { return _craftingTool == CraftingTool.Workbench; } }
        public ItemStack[] Components { get; private set; }
        public CraftGroup CraftGroup { get; private set; }
        public int RecipeId { get; private set; }
        public ItemStack CraftingResult { get; private set; }
        public bool CheckMetadata { get; private set; }

        public string Description
        {
            get { return LanguageWrapper.Get(_descriptionPrefix + CraftingResult.Item.Id, Constants.SheetNames.Recipes); }
        }

        /// <summary>
        /// True when the inventory holds every component; stacks of the same item add up.
        /// </summary>
        public bool CanBeCrafted(IPlayerInventoryController inventoryController)
        {
            // Running totals per item key, so two stacks of the same item require their sum, not
            // just the larger one.
            var needed = new Dictionary<int, int>();
            for (int i = 0; i < Components.Length; i++)
            {
                var c = Components[i];
                // Packs the item id into the high 16 bits and, when metadata counts, the damage as
                // an unsigned 16-bit value into the low bits. For example, id 5 with damage 2
                // gives 327682; without metadata it gives 327680 whatever the damage.
                int key = (c.Item.Id << 16) | (CheckMetadata ? (ushort)c.ItemDamage : 0);
                int count;
                // TryGetValue leaves count at 0 for a key not yet seen, so the first stack starts
                // the total.
                needed.TryGetValue(key, out count);
                needed[key] = count + c.StackSize;
                // Checks after every addition and returns false as soon as a running total exceeds
                // what the inventory holds. For example, two components of 3 planks each need 6,
                // so an inventory holding 5 fails at the second one.
                if (inventoryController.GetItemCount(c.Item.Id, c.ItemDamage, CheckMetadata) < needed[key]) return false;
            }
            return true;
        }
    }
}
