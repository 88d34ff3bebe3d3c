/*
 * Creates tool buttons of a caller-chosen IToolButton type, either from an inventory slot or by
 * index, and updates an existing button in place from a slot.
 */
using Planet.Model.Inventory;
using Planet.View.Shared.ToolButton;
using Uniject;

namespace Planet.View.Factory
{
    public interface IToolButtonFactory
    {
        /// <summary>
        /// When left out, count is 0, alpha is 1 and the pressed event is not processed.
        /// </summary>
        T CreateToolButton< T >( ITransform parent, string name, InventorySlot inventorySlot, UIScrollView uiScrollView = null, byte count = 0, float alpha = 1.0f, bool processingPressedEvent = false ) where T : IToolButton;

        T CreateToolButton< T >( ITransform parent, string name = "ToolButton", int index = 0, bool processedPressedEvent = false ) where T : IToolButton;

        void UpdateToolButton( IToolButton toolButton, string name, InventorySlot inventorySlot,
                               byte count = 0,
                               float alpha = 1.0f,
                               bool processedPressedEvent = false );
    }
}
