/*
 * Lays out a horizontal hotbar of tool buttons that mirror chosen main-inventory slots, followed
 * by a show-inventory button, and forwards their clicks and long presses as events. Sizing runs in
 * stages. CalculateSize or SetOffset subscribe BackgroundOnChange, which on the next background
 * change derives how many buttons fit, detaches the left and right anchors, records the dead area
 * and raises Ready. Initialize then creates or refreshes that many buttons, positions them and
 * resizes the background, selecting the first button on its first call. The Update overloads
 * refresh buttons from the inventory and end with Reposition.
 */
using System;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Planet.Tools.Extensions;
using Planet.Model.Inventory;
using System.Collections.Generic;
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Model.Map.Item;
using Uniject;
using UnityEngine;
using Logger = Planet.Tools.Logger;
using Uniject.Impl;
using Planet.Ads;

namespace Planet.View.Game.HotbarView
{
    public class HotbarView : View, IHotbarView
    {
        /// <summary>
        /// Horizontal step per button slot, used both to count how many buttons fit and to space
        /// them.
        /// </summary>
        private const float FullButtonSize = 65.4f;
        /// <summary>
        /// Set by BackgroundOnChange and bounds every loop over hotbar slots, so it is zero until
        /// the first background change.
        /// </summary>
        private int _buttonsCount;
        private bool _initialized;
        private float _initialPositionX;
        private AnchorAdvanced _originalAnchors;
        private UIWidget _widget;
        private readonly IToolButtonFactory _toolButtonFactory;
        private readonly IUIRootInheritor _uiRoot;
        /// <summary>
        /// Created lazily in Initialize and reused on later calls; index i corresponds to hotbar
        /// entry i.
        /// </summary>
        private readonly List<IToolButton> _instantiatedButtons = new List<IToolButton>();
        /// <summary>
        /// Remembered so that buttons created later get the same color as existing ones.
        /// </summary>
        private Color _currentColor = Color.white;
        [Specify] private UISprite _background;
        [Specify("BlockNameLabel")] private UILabel _blockNameLabel;
        [Specify("BlockNameLabel")]
        private TweenColor _blockNameLabelTweenColor;
        [Specify("BlockNameLabel")]
        private UIWidget _blockNameLabelWidget;
        [Specify("InnerBackground")] private UISprite _innerBackground;
        [Specify("InnerBackground/ShowInventoryButton")] private UIButtonAdv _showInventoryButton;
        private readonly ITransform _innerBackgroundTransform;
        public HotbarView([Resource("Prefabs/View/Game/Toolbox/Hotbar", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IToolButtonFactory toolButtonFactory)
            : base(obj)
        {
            _uiRoot = uiRoot;
            _toolButtonFactory = toolButtonFactory;
            // New buttons are parented under the inner background through this wrapper.
            _innerBackgroundTransform = new UnityTransform(_innerBackground.gameObject);

            _showInventoryButton.Clicked += ShowInventoryButtonOnClick;
            _background.onChange += () => { _background.Invalidate(true); };
        }

        public event Action<int> Ready;
        public event Action ShowInventoryButtonClicked;
        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton> ToolButtonLongPress;
        /// <summary>
        /// Screen-space rectangle of the background, computed in SetDeadArea.
        /// </summary>
        public Rect DeadArea { get; private set; }
        public Transform InventoryButton { get { return _showInventoryButton.transform; } }

        public UIWidget Widget {
            get { return _background; }
        }

        public void CalculateSize()
        {
            // After ResetAnchors, the next change event runs BackgroundOnChange, which then
            // unsubscribes itself.
            _background.ResetAnchors();
            _background.onChange += BackgroundOnChange;
        }

        public void SetOffset(int offset) {
            // _initialized is set by the first Initialize call; before that, only a warning is
            // logged and the offset is still applied from the anchors stored by SetParent.
            if (!_initialized) {
                Logger.LogWarning(Logger.LogComponents.GUI, "This shouldn't happen ©");
            }
            _background.SetVerticalOffset(_originalAnchors, offset, false, AdsManager.OffsetDirection.Bottom);

            // Re-subscribes so that the button count, dead area and Ready are recomputed once the
            // shifted layout changes.
            _background.onChange += BackgroundOnChange;
        }

        public int Initialize(IInventoryPlayer inventory)
        {
            // This check only logs; the loop below still indexes HotBar up to _buttonsCount - 1.
            if (inventory.HotBar.Length < _buttonsCount - 1)
            {
                Logger.LogError(Logger.LogComponents.GUI, "Array count is less than needed");
            }
            for (int i = 0; i < _buttonsCount; i++)
            {
                // HotBar holds positions in MainInventory, so each button shows the stack at that
                // position.
                var pos = inventory.HotBar[i];
                var itemStack = inventory.MainInventory[pos];

                // A button is created only when the list has none at this index; existing ones are
                // updated in place, so repeated calls add no duplicate handlers.
                if (i > _instantiatedButtons.Count - 1)
                {
                    // The button name is the zero-padded index, e.g. 3 becomes "0003".
                    var itemHandler = _toolButtonFactory.CreateToolButton<IToolButton>(_innerBackgroundTransform, i.ToString("0000"),
                        new InventorySlot(pos, itemStack), null, (byte)0, 1, inventory.ChangeableInventory);
                    itemHandler.SetColor(_currentColor);
                    _instantiatedButtons.Add(itemHandler);
                    itemHandler.Clicked += ToolButtonOnClicked;
                    itemHandler.LongPress += ToolButtonOnLongPress;
                }
                else
                {
                    var itemHandler = (IToolButton)_instantiatedButtons[i];
                    _toolButtonFactory.UpdateToolButton(itemHandler, i.ToString("0000"), new InventorySlot(pos, itemStack), 0, 1f, inventory.ChangeableInventory);
                }
            }
            Logger.Log(Logger.LogComponents.GUI, "HotbarView - Initialize");
            Reposition();

            // Width is (buttons + 1) slots, the extra slot for the inventory button, plus the
            // inner background's insets: 9 buttons with anchors 5 and -5 give 10 * 65.4 + 10 =
            // 664.
            int actualWidth = (int)Mathf.FloorToInt(((_instantiatedButtons.Count + 1) * FullButtonSize) + (_innerBackground.leftAnchor.absolute - _innerBackground.rightAnchor.absolute));
            _background.width = actualWidth;

            // Only the first call selects button 0; later calls keep the current selection.
            if (!_initialized)
            {
                SetActiveToolButton(_instantiatedButtons[0]);
                _initialized = true;
            }
            return _background.width;
        }

        public void Reset()
        {
            DeselectAll();
            if (_instantiatedButtons.Count > 0)
            {
                // Goes through the index overload, which picks the button via GetToolButton.
                SetActiveToolButton(0);
            }
        }

        public void SetBlockNameVerticalOffset(int verticalOffset) {
            // The bottom anchor's target and relative value are saved and restored around
            // SetAnchor, so only the offsets change: the bottom sits at verticalOffset and the top
            // 40 above it.
            var container = _blockNameLabelWidget.bottomAnchor.target;
            var value = _blockNameLabelWidget.bottomAnchor.relative;

            _blockNameLabelWidget.SetAnchor(_background.gameObject, 0, verticalOffset, 0, verticalOffset + 40);

            _blockNameLabelWidget.bottomAnchor.target = container;
            _blockNameLabelWidget.bottomAnchor.relative = value;
        }

        public void SetColor(Color color) {
            // An unchanged color returns early and skips recoloring every button.
            if (_currentColor == color) {
                return;
            }
            _blockNameLabel.color = color;
            _blockNameLabel.gradientTop = color;
            _currentColor = color;
            foreach (var button in _instantiatedButtons) {
                button.SetColor(color);
            }
        }

        public void SetLeftHandMode(bool isLeftHandMode)
        {
            // _initialPositionX is captured in BackgroundOnChange; left-hand mode mirrors it about
            // x = 0 and keeps y.
            Widget.cachedTransform.localPosition = new Vector3(isLeftHandMode ? -_initialPositionX : _initialPositionX, Widget.cachedTransform.localPosition.y);
        }

        public void SetParent(Transform leftAnchorTransform, Transform rightAnchorTransform)
        {
            // Both vertical anchors point at the UI root's bottom: the bottom edge sits 10 above
            // it and the top edge one current height higher, which keeps the height.
            _background.bottomAnchor.target = _background.topAnchor.target = _uiRoot.Transform;
            _background.topAnchor.relative = _background.bottomAnchor.relative = 0;
            _background.bottomAnchor.absolute = 10;
            _background.topAnchor.absolute = _background.bottomAnchor.absolute + _background.height;

            // Horizontally spans from the right edge of the left anchor to the left edge of the
            // right anchor, 6 units short on the right.
            _background.leftAnchor.target = leftAnchorTransform;
            _background.leftAnchor.relative = 1;
            _background.leftAnchor.absolute = 0;

            _background.rightAnchor.target = rightAnchorTransform;
            _background.rightAnchor.relative = 0;
            _background.rightAnchor.absolute = -6;

            // Only the vertical anchors are kept for SetOffset to re-apply with an offset; the
            // horizontal ones are cleared because BackgroundOnChange detaches them.
            _originalAnchors = _background.GetAnchorsAdvanced();
            _originalAnchors.Left = _originalAnchors.Right = null;
        }

        public void Update(IInventoryPlayer inventory, IToolButton selectedToolButton)
        {
            if (inventory.HotBar.Length < _buttonsCount - 1)
            {
                Logger.LogError(Logger.LogComponents.GUI, "Array count is less than needed");
            }
            for (int i = 0; i < _buttonsCount; i++)
            {
                // Indexes _instantiatedButtons directly, so Initialize must already have created
                // _buttonsCount buttons.
                var itemHandler = _instantiatedButtons[i];
                var pos = inventory.HotBar[i];
                var itemStack = inventory.MainInventory[pos];

                UpdateToolButton(inventory, i);
                // A non-empty entry whose inventory position equals the selected button's Index
                // becomes selected and blinks. If several entries match, each is selected in turn
                // and the last stays selected, because selecting deselects all the others.
                if (itemStack != null && pos == selectedToolButton.Index)
                {
                    SetActiveToolButton(itemHandler);
                    itemHandler.Blink();
                }
            }

            Reposition();
        }

        public void Update(IInventoryPlayer inventory, int slot, bool selectSlot = false)
        {
            for (int i = 0; i < _buttonsCount; i++)
            {
                // Stops at the first hotbar entry showing this inventory slot; later entries
                // pointing at the same slot aren't refreshed.
                if (slot == inventory.HotBar[i])
                {
                    UpdateToolButton(inventory, i);
                    if (selectSlot)
                    {
                        var itemHandler = _instantiatedButtons[i];
                        SetActiveToolButton(itemHandler);
                    }
                    break;
                }
            }
            Reposition();
        }

        public void Update(IInventoryPlayer inventory)
        {
            for (int i = 0; i < _buttonsCount; i++)
            {
                UpdateToolButton(inventory, i);
            }
            Reposition();
        }

        public override void Show()
        {
            base.Show();
            // Makes NGUI recompute the anchors and the widget right after the view is shown.
            Widget.ResetAndUpdateAnchors();
            Widget.Update();
        }

        public override void Close()
        {
            // Clears the block name so that the next Show starts without it.
            _blockNameLabel.text = string.Empty;
            base.Close();
        }

        private void ShowInventoryButtonOnClick()
        {
            OnShowInventoryButtonClicked();
        }

        private void ToolButtonOnClicked(IToolButton toolButton)
        {
            SetActiveToolButton(toolButton);
            OnToolButtonClicked(toolButton);
            // The name label changes only when the clicked button holds a stack.
            if(toolButton.ItemStack != null) SetBlockNameText(toolButton.ItemStack.DisplayItemName);
        }
        private void ToolButtonOnLongPress(IToolButton toolButton)
        {
            var handler = ToolButtonLongPress;
            if (handler != null)
            {
                handler(toolButton);
            }
        }

        protected virtual void OnReady(int buttonsCount)
        {
            var handler = Ready;
            if (handler != null)
            {
                handler(buttonsCount);
            }
        }

        private void BackgroundOnChange()
        {
            // One slot of the inner width is left for the inventory button: a width of 700 gives
            // floor(700 / 65.4) - 1 = 9. Counts above 10 become 9, while exactly 10 is kept.
            _buttonsCount = Mathf.FloorToInt(_innerBackground.width / FullButtonSize) - 1;
            if (_buttonsCount > 10)
            {
                _buttonsCount = 9;
            }

            // Unsubscribing makes this run once per CalculateSize or SetOffset call.
            _background.onChange -= BackgroundOnChange;

            // Detaching the horizontal anchors fixes the current x position and width, so
            // Initialize can set the width itself.
            _background.rightAnchor.target = null;
            _background.leftAnchor.target = null;

            SetDeadArea();
            _initialPositionX = Widget.cachedTransform.localPosition.x;

            OnReady(_buttonsCount);
        }

        private void SetDeadArea() {
            // Builds a rect centered on the background's screen position; both sides are scaled by
            // the parent's x scale.
            var position = _background.anchorCamera.WorldToScreenPoint(_background.transform.position);
            Vector2 size = _background.GetVector2Scale(true) * Obj.Transform.Parent.LocalScale.x;
            DeadArea = new Rect(position.x - size.x * 0.5f, position.y - size.y * 0.5f, size.x, size.y);
        }

        private void DeselectAll()
        {
            for (int i = 0; i < _instantiatedButtons.Count; i++)
            {
                if (_instantiatedButtons[i].Selected)
                {
                    _instantiatedButtons[i].Selected = false;
                }
            }
        }

        private IToolButton GetToolButton(int pos)
        {
            // Indices past the end fall back to the last button.
            if (pos > _instantiatedButtons.Count - 1)
            {
                return _instantiatedButtons[_instantiatedButtons.Count - 1];
            }
            return _instantiatedButtons[pos];
        }

        private void Reposition()
        {
            // Starts at half a slot (65.4 / 2) and steps one slot per button, with the inventory
            // button after the last one: 3 buttons sit at 32.7, 98.1 and 163.5, and the inventory
            // button at 228.9.
            float toolButtonPosition = 32.7f;

            foreach (var itemHandler in _instantiatedButtons)
            {
                itemHandler.SetLocalPosition(toolButtonPosition);
                toolButtonPosition += FullButtonSize;
            }
            _showInventoryButton.SetLocalPosition(toolButtonPosition);
        }

        private void SetActiveToolButton(IToolButton toolButton)
        {
            DeselectAll();
            toolButton.Selected = true;
        }
        
        private void SetActiveToolButton(int index)
        {
            // The first button with no stack is used only when index is negative; a non-negative
            // index goes to GetToolButton.
            IToolButton emptyItemHandler = null;
            
            for (int i = 0; i < _instantiatedButtons.Count; i++)
            {
                var itemHandler = _instantiatedButtons[i];
                
                if (itemHandler.ItemStack != null) 
                {
                    continue;
                }
                emptyItemHandler = itemHandler;
                break;
            }
            
            var toolButton = index > -1 ? GetToolButton(index) : emptyItemHandler;
            if (toolButton != null)
            {
                SetActiveToolButton(toolButton);
            }
            else
            {
                // Reached only for a negative index when no button is empty.
                Logger.LogWarning(Logger.LogComponents.GUI, "Invalid hotkey index");
            }
        }

        private void SetBlockNameText(string value)
        {
            _blockNameLabel.text = value;
            // Restarts the color tween from its start each time a name is set.
            _blockNameLabelTweenColor.ResetToBeginning();
            _blockNameLabelTweenColor.Play(true);
        }

        private void UpdateToolButton(IInventoryPlayer inventory, int i)
        {
            var changeableInventory = inventory.ChangeableInventory;
            // Slot data is read again from the inventory: HotBar[i] gives the main-inventory
            // position, and that position gives the stack.
            _toolButtonFactory.UpdateToolButton(_instantiatedButtons[i], i.ToString("0000"),
                       new InventorySlot(inventory.HotBar[i], inventory.MainInventory[inventory.HotBar[i]]), 0, 1f,
                       changeableInventory);
        }

        private void OnShowInventoryButtonClicked()
        {
            if (ShowInventoryButtonClicked != null) ShowInventoryButtonClicked();
        }

        private void OnToolButtonClicked(IToolButton obj)
        {
            var handler = ToolButtonClicked;
            if (handler != null)
            {
                handler(obj);
            }
        }
    }
}
