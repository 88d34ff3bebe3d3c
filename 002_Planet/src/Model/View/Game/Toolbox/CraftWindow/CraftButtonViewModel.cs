/*
 * View model for one recipe component: the item stack and a count, both set by InitModel.
 * ViewModelFactory supplies the player's inventory count for that item.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    internal class CraftButtonViewModel : ICraftButtonViewModel
    {
        public CraftButtonViewModel()
        {
        }

        public int Count { get; private set; }
        public ItemStack ItemStack { get; private set; }

        public void InitModel(ItemStack itemStack, int count)
        {
            Count = count;
            ItemStack = itemStack;
        }
    }
}
