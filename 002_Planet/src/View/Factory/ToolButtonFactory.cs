/*
 * Creates and refreshes tool buttons. The button type T is resolved from the Ninject kernel and
 * initialized with its inventory slot, the NGUI atlas from IAtlasResources and the display
 * options. UpdateToolButton only forwards new values to an existing button.
 */
using Planet.Model.Atlas;
using Planet.Model.Inventory;
using Planet.View.Shared.ToolButton;
using Ninject;
using Uniject;

namespace Planet.View.Factory
{
	public class ToolButtonFactory : IToolButtonFactory
	{
		private readonly IKernel _kernel;
		private readonly IAtlasResources _atlasResources;

		public ToolButtonFactory(IKernel kernel, IAtlasResources atlasResources)
		{
			this._kernel = kernel;
			this._atlasResources = atlasResources;
		}

		public T CreateToolButton<T>(ITransform parent, string name, InventorySlot inventorySlot, UIScrollView uiScrollView = null, byte count = 0, float alpha = 1f, bool processingPressedEvent = false) where T : IToolButton
		{
			T toolButton = this._kernel.Get<T>();

			toolButton.Initialize(parent, name, inventorySlot, this._atlasResources.NGUIAtlas, count, alpha, uiScrollView, processingPressedEvent);
			return toolButton;
		}

		public T CreateToolButton<T>(ITransform parent, string name = "ToolButton", int index = 0, bool processingPressedEvent = false) where T : IToolButton
		{
			// Shorthand that wraps the index in a new InventorySlot and passes no scroll view, a
			// count of 0 and full opacity.
			return this.CreateToolButton<T>(parent, name, new InventorySlot(index), null, 0, 1f, processingPressedEvent);
		}

		public void UpdateToolButton(IToolButton toolButton, string name, InventorySlot inventorySlot, byte count = 0, float alpha = 1f, bool processingPressedEvent = false)
		{
			toolButton.Update(name, inventorySlot, count, alpha, processingPressedEvent);
		}
	}
}
