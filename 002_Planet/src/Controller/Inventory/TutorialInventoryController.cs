/*
 * Tutorial inventory: Init only clears it, ignoring the saved hotbar and items, and every block
 * takes half the base dig time regardless of hardness or tool.
 */
using Planet.Model.Inventory;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Options;

namespace Planet.Controller.Inventory
{
    public class TutorialInventoryController : SurvivalInventoryController
    {
        public TutorialInventoryController(IInventorySurvival inventorySurvival, ISetupProtocolSettings protocolSettings) : base(inventorySurvival, protocolSettings)
        {
        }

        public override void Init(System.Collections.Generic.List<int> hotbar, ItemStack[] inventory = null)
        {
            Inventory.ClearAll();
        }

        public override float GetCurrentToolDigTime(Block block)
        {
            return ProtocolSettings.BaseDigTime * 0.5f;
        }
    }
}
