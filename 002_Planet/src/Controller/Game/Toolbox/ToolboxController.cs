/*
 * Base toolbox that coordinates the hotbar controller and the inventory window controller.
 * Tool-button clicks from both are relayed into InventoryToolButtonClicked, and the hotbar's
 * inventory button toggles the inventory window. Whether a window is open is tracked in
 * WindowIsShowing and announced through WindowStateChanged. Readiness is reported once the hotbar
 * sends its size. Ready replays: a handler added after the hotbar became ready is notified at
 * once. Subclasses extend OnWindowShown, Close, Initialize and Release.
 */
using System;
using System.Collections.Generic;
using Uniject.Interface;
using Planet.Enums.View;
using Planet.Controller.Game.Toolbox.ArmorWindow;
using Planet.Controller.Game.Toolbox.ChestWindow;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Game.Toolbox.FurnaceWindow;
using Planet.Controller.Game.Toolbox.Hotbar;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.Toolbox;
using Planet.View.Shared.ToolButton;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
using Planet.Enums;

namespace Planet.Controller.Game.Toolbox
{
    public abstract class ToolboxController : IToolboxController
    {
        protected IHotbarController HotbarController;
        private event Action _ready;
        protected readonly IInventoryWindowController InventoryWindowController;
        protected readonly IToolboxView View;

        /// <summary>
        /// True while the inventory window or a subclass window is open. It is changed by
        /// OnWindowShown and, in subclasses, set directly.
        /// </summary>
        protected bool WindowIsShowing;

        private bool _isReady;
        /// <summary>
        /// While true, the hotbar's inventory button is ignored.
        /// </summary>
        private bool _inventoryShowIsBlocked;

        /// <param name="controlsView"></param>
        /// <param name="view">view of the toolbox.</param>
        /// <param name="inventoryWindowController"></param>
        /// <param name="hotbarController"></param>
        protected ToolboxController(IToolboxView view, IHotbarController hotbarController, IInventoryWindowController inventoryWindowController, IControlsView controlsView)
        {
            View = view;
            HotbarController = hotbarController;
            InventoryWindowController = inventoryWindowController;
            HotbarController.ShowInventoryButtonClicked += HotbarControllerOnShowInventoryButtonClicked;
            HotbarController.ToolButtonClicked += HotbarControllerOnToolButtonClicked;
            InventoryWindowController.ToolButtonClicked += InventoryWindowControllerOnToolButtonClicked;
            InventoryWindowController.Closed += InventoryWindowControllerOnClosed;
            // The hotbar is parented under the joystick transform and the widget transform.
            // controlsView is used only here and is not kept.
            HotbarController.SetParent(controlsView.Joystick.Transform.Transform, controlsView.Widget.cachedTransform);
            HotbarController.Ready += HotbarControllerOnReady;
        }

        public event Action Ready
        {
            add
            {
                _ready += value;
                // After readiness, adding a handler calls OnReady, which invokes every subscribed
                // handler, not only the new one, so earlier subscribers are notified again.
                if (_isReady)
                {
                    OnReady();
                }
            }
            remove
            {
                _ready -= value;
            }
        }

        public event Action<IToolButton> InventoryToolButtonClicked;

        public event Action<bool> WindowStateChanged;

        public UnityEngine.Rect DeadArea
        {
            get { return HotbarController.DeadArea; }
        }

        public int HotbarSize { get; private set; }

        public void CalculateHotbarSize()
        {
            HotbarController.CalculateSize();
        }

        public virtual void Close()
        {
            InventoryWindowController.Hide();
            HotbarController.Close();
        }

        public virtual void Initialize(IInventoryPlayer inventory)
        {
            InventoryWindowController.Initialize();
            HotbarController.Initialize(inventory);
        }

        public void BlockInventoryShow(bool value)
        {
            _inventoryShowIsBlocked = value;
        }

        public void Reset()
        {
            HotbarController.Reset();
        }

        public void SetLeftHandMode(bool isLeftHandedMode)
        {
            HotbarController.SetLeftHandMode(isLeftHandedMode);
        }

        public void SetBlockNameVerticalOffset(int verticalOffset)
        {
            HotbarController.SetBlockNameVerticalOffset(verticalOffset);
        }

        public void SetScale(float scale)
        {
            // The view is scaled by the reciprocal: a scale of 2 gives a local scale of 0.5, and a
            // scale of 0 gives positive infinity under float division.
            View.SetLocalScale((float) 1/scale);
        }

        public void SetOffset(int offset)
        {
            HotbarController.SetOffset(offset);
            // The handler is attached again so the next Ready from the hotbar after the offset
            // change updates HotbarSize and raises Ready again.
            HotbarController.Ready += HotbarControllerOnReady;
        }

        public void Show()
        {
            HotbarController.ShowView();
        }

        private void HotbarControllerOnReady(int hotbarSize)
        {
            Logger.Log(Logger.LogComponents.GUI, "HotbarController.ViewOnReady");
            HotbarSize = hotbarSize;
            // The handler detaches itself, so each attachment (constructor or SetOffset) handles
            // one Ready report.
            HotbarController.Ready -= HotbarControllerOnReady;
            // _isReady stays true from here on, which makes later Ready subscriptions fire
            // immediately.
            _isReady = true;
            OnReady();
        }

        private void HotbarControllerOnShowInventoryButtonClicked()
        {
            if (_inventoryShowIsBlocked)
            {
                return;
            }
            // Three cases. If nothing is open, the inventory is shown and true is reported. If the
            // inventory is open, it is closed; the state is then reported by the Closed handler
            // rather than here. If another window is open, false is reported, and subclasses use
            // that to hide their windows.
            if (WindowIsShowing)
            {
                if (InventoryWindowController.View.IsShown)
                {
                    InventoryWindowController.Close();
                }
                else
                {
                    OnWindowShown(false);
                }
            }
            else
            {
                InventoryWindowController.ShowView(true);
                OnWindowShown(true);
            }
        }

        private void HotbarControllerOnToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        private void InventoryWindowControllerOnClosed()
        {
            OnWindowShown(false);
        }

        private void InventoryWindowControllerOnToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
            // A click inside the inventory window also updates the hotbar with that button; a
            // hotbar click is only relayed.
            HotbarController.Update(toolButton);
        }

        protected virtual void OnReady()
        {
            Action handler = _ready;
            if (handler != null)
            {
                // The log line is written only when there are subscribers.
                Logger.Log(Logger.LogComponents.GUI, "ToolboxController.OnReady");
                handler();
            }
        }

        protected virtual void OnToolButtonClicked(IToolButton toolButton)
        {
            var handler = InventoryToolButtonClicked;
            if (handler != null)
            {
                handler(toolButton);
            }
        }

        protected virtual void OnWindowShown(bool state)
        {
            // The flag is set before handlers run, so they see the new state.
            WindowIsShowing = state;
            Action<bool> handler = WindowStateChanged;
            if (handler != null)
            {
                handler(state);
            }
        }

        public virtual IList<IReleasable> Release()
        {
            // Clears this class's own event subscribers and unhooks the hotbar and inventory
            // handlers. The empty list returned is for subclasses to fill.
            WindowStateChanged = null;
            InventoryToolButtonClicked = null;
            _ready = null;
            HotbarController.ShowInventoryButtonClicked -= HotbarControllerOnShowInventoryButtonClicked;
            HotbarController.ToolButtonClicked -= HotbarControllerOnToolButtonClicked;
            HotbarController.Ready -= HotbarControllerOnReady;
            InventoryWindowController.ToolButtonClicked -= InventoryWindowControllerOnToolButtonClicked;
            InventoryWindowController.Closed -= InventoryWindowControllerOnClosed;
            var list = new List<IReleasable>();
            return list;
        }


        public void UpdateHotBar(int slot, bool selectSlot = false)
        {
            HotbarController.UpdateHotbar(slot, selectSlot);
            // The inventory window's selection is changed only when selectSlot is true; the hotbar
            // is always updated.
            if (selectSlot)
            {
                InventoryWindowController.SelectSlot(slot);
            }
        }
    }
}
