/*
 * Model for one craft-window button, holding an item stack and a count that are both passed in
 * through InitModel.
 */
using Planet.Model.Craft;
using Planet.Model.Map;
using Planet.Model.Map.Item;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    public interface ICraftButtonViewModel
    {
        ItemStack ItemStack { get; }

        int Count { get; }

        void InitModel(ItemStack itemStack, int count);
    }
}
