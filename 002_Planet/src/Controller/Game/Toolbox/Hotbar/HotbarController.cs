/*
 * Wraps the hotbar view. It forwards layout, colour and content updates to the view using the
 * inventory given in Initialize, and re-raises the view's button clicks, long presses and
 * inventory-button clicks. _buttonsCount doubles as a readiness flag: int.MinValue means the view
 * has not yet reported Ready. Once it has, the count is cached and the layout calls CalculateSize
 * and SetParent are skipped. SetOffset clears that flag and listens for Ready again, so a relayout
 * repeats the cycle.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.View.Game.HotbarView;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.View;
using Planet.View.Shared.ToolButton;

namespace Planet.Controller.Game.Toolbox.Hotbar
{
	public class HotbarController : ViewController, IHotbarController
	{
		private readonly IHotbarView _view;
        private Model.Inventory.IInventoryPlayer _inventory;
	    /// <summary>
	    /// int.MinValue is the "not ready" sentinel; any other value is the button count from the
	    /// view's latest Ready.
	    /// </summary>
	    private int _buttonsCount = int.MinValue;

        public HotbarController(IHotbarView view, IViewStack viewStack):base(viewStack)
        {
            this._view = view;
            this._view.Ready += this.ViewOnReady;
            this._view.ShowInventoryButtonClicked += this.ViewOnShowInventoryButtonClicked;
            this._view.ToolButtonClicked += this.ViewOnToolButtonClicked;
            this._view.ToolButtonLongPress += this.ViewOnToolButtonLongPress;
        }

        private event Action<int> _ready; 
        public event Action<int> Ready
        {
            // A handler added after the view is ready is called at once with the cached count.
            // This invokes every current subscriber, not only the new one.
            add
            {
                this._ready += value;
                if (this._buttonsCount != int.MinValue)
                    this.OnReady(this._buttonsCount);
            }
            remove { this._ready -= value; }
        }

        public event Action ShowInventoryButtonClicked;
        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton> ToolButtonLongPress;

        public Rect DeadArea 
	    {
	        get { return this._view.DeadArea; }
        }

        public int HotbarWidth { get; private set; }
        

        public ITransform InventoryButton 
	    {
	        // A new UnityTransform wrapper is created on each read.
	        get { return new UnityTransform ( this._view.InventoryButton.gameObject ); }
        }

        public override IView View { get { return this._view; } }

        public void CalculateSize()
        {
            if ( this._buttonsCount != int.MinValue ) return;
            this._view.CalculateSize();
        }

	    public void Initialize(IInventoryPlayer inventory)
        {
            // Runs effectively once: after a positive width has been stored, later calls and their
            // inventory are ignored. If the view returned 0 or less, the next call runs the setup
            // again.
            if (HotbarWidth > 0)
                return;

	        this._inventory = inventory;
	        this.HotbarWidth = this._view.Initialize(inventory);
        }


	    public void Reset()
        {
	        this._view.Reset();
        }

        public void SetBlockNameVerticalOffset(int verticalOffset)
        {
            this._view.SetBlockNameVerticalOffset(verticalOffset);
        }

        public void SetLeftHandMode(bool isLeftHandMode)
        {
            this._view.SetLeftHandMode(isLeftHandMode);
        }

        public void SetParent(Transform leftAnchorTransform, Transform rightAnchorTransform)
        {
            if (this._buttonsCount != int.MinValue) return;
            this._view.SetParent(leftAnchorTransform, rightAnchorTransform);
        }

        public void SetOffset(int offset)
        {
            this._buttonsCount = int.MinValue;
            // Re-subscribing is needed because ViewOnReady unsubscribes itself after the first
            // Ready.
            this._view.Ready += this.ViewOnReady;
            this._view.SetOffset(offset);
        }

        /// <summary>
        /// Each Update overload uses the inventory stored by Initialize, so calls made before
        /// Initialize pass null to the view.
        /// </summary>
        public void Update(IToolButton toolButton) { this._view.Update(this._inventory, toolButton); }

        public void UpdateHotbar(int slot, bool selectSlot = false) { this._view.Update(this._inventory, slot, selectSlot); }

        public void UpdateHotbar() { this._view.Update(this._inventory); }

        public void SetColor(Color hudColor) { this._view.SetColor(hudColor); }
        
        /// <summary>
        /// Only detaches the view handlers and returns null rather than a list.
        /// </summary>
        public IList<IReleasable> Release()
        {
            this._view.Ready -= this.ViewOnReady;
            this._view.ShowInventoryButtonClicked -= this.ViewOnShowInventoryButtonClicked;
            this._view.ToolButtonClicked -= this.ViewOnToolButtonClicked;
            this._view.ToolButtonLongPress -= this.ViewOnToolButtonLongPress;
            return null;
        }
        
        private void ViewOnShowInventoryButtonClicked()
        {
            this.OnShowInventoryButtonClicked();
        }

        private void ViewOnToolButtonClicked(IToolButton toolButton)
        {
            this.OnToolButtonClicked(toolButton);
        }

        protected virtual void ViewOnToolButtonLongPress(IToolButton obj)
        {
            var longPress = this.ToolButtonLongPress;
            if (longPress != null) 
                longPress(obj);
        }

        private void OnReady(int buttonsCount)
        {
            var ready = this._ready;
            if (ready != null) 
                ready(buttonsCount);
        }

        private void OnShowInventoryButtonClicked()
        {
            var handler = this.ShowInventoryButtonClicked;
            if (handler != null)
                handler();
        }

        private void OnToolButtonClicked(IToolButton obj)
        {
            var handler = this.ToolButtonClicked;
            if (handler != null)
                handler(obj);
        }

        private void ViewOnReady(int buttonsCount)
        {
            // A one-shot handler: it detaches itself, then caches the count, which ends the skip
            // in CalculateSize and SetParent, and finally notifies subscribers.
            this._view.Ready -= this.ViewOnReady;
            this._buttonsCount = buttonsCount;
            this.OnReady(buttonsCount);
        }
    }
}
