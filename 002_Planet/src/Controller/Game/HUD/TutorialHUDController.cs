/*
 * Extends the survival HUD with tutorial prompts. Pooled outline views are placed over controls,
 * and a goal view shows task text. Live outlines are kept in _outlineViewList, and the anchors of
 * joystick, jump and sneak outlines are also saved in _outlineViewDict, so HideHudBlinking and
 * ShowHudBlinking can drop and rebuild them. The craft prompt runs in stages: BlinkCraftButton
 * only sets flags, opening the toolbox outlines its craft button, and showing the craft tab or a
 * workbench moves the outline into the craft window. A blocking collider can cover the HUD.
 */
#region using

using System;
using System.Collections.Generic;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.Stats.ArmorStats;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Shared.Windows;
using Planet.Controller.Store;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.Service.UserInput;
using Planet.Tools.Extensions;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.HUD.Tutorial;
using Planet.View.Shared.BlockingCollider;
using Planet.View.Shared.Outline;
using Uniject;
using Uniject.Interface;
using UnityEngine;

#endregion

namespace Planet.Controller.Game.HUD
{
    public class TutorialHUDController : SurvivalHUDController, ITutorialHUDController
    {
        private Toolbox.ITutorialToolboxController _toolboxController;
        private readonly IControlsView _controlsView;
        private ITutorialGoalView _tutorialGoalView;
        private IPoolableFactory<IOutlineView> _outlineViewFactory;
        private IBlockingCollider _blockingCollider;
        /// <summary>
        /// BlinkCraftButton sets both craft flags together, and only DisposeAllOutline clears them
        /// together. The first flag drives the toolbox craft-button outline and the second drives
        /// the in-window one.
        /// </summary>
        private bool _blinkCraftButtonState;
        private bool _blinkCraftButtonInCraftWindowState;
        private IOutlineView _inventoryOutline;
        private IOutlineView _craftOutline;
        private IOutlineView _craftButtonCraftWindowOutline;
        /// <summary>
        /// True between ShowHudBlinking and HideHudBlinking, which keeps ShowHudBlinking from
        /// building a second set of outlines; IsToolboxShowing reports it.
        /// </summary>
        private bool _toolboxShowing;
        /// <summary>
        /// Cleared by the delayed action that MediaShareControllerOnReady schedules.
        /// </summary>
        private bool _showMediaShareController = true;
        /// <summary>
        /// Every outline currently taken from the factory, kept so bulk clean-up can return each
        /// one to the pool.
        /// </summary>
        readonly List<IOutlineView> _outlineViewList = new List<IOutlineView>();
        /// <summary>
        /// Holds anchors only for the joystick, jump and sneak outlines and survives
        /// HideHudBlinking so ShowHudBlinking can recreate them; inventory and craft outlines are
        /// never listed here.
        /// </summary>
        readonly List<ITransform> _outlineViewDict = new List<ITransform>();
        public TutorialHUDController(IViewControllerFactory viewControllerFactory, IPositionInfoController positionInfoController,
            IUserInputService userInputService, ITutorialTopButtonsController topButtonsController, IToolboxController toolboxController,
            IChatMessagesWindowController chatMessagesWindowController, ISystemMessagesWindowController systemMessagesWindowController,
            IControlsView controlsView,
            IAccount account, IOptions options, IWindowsService windowsService, DebugPanel.IDebugPanelController debugPanelController, 
            Audio.IAudioController audioController, ILivesStatsController livesStatsController, IArmorStatsController armorStatsController,
            IMediaShareController mediaShareController, IStoreService storeService, Entity.IPlayerController playerController,
            IGameMenuController gameMenuController, ITutorialGoalView tutorialGoalView, IDelayedStartLauncher delayedStartLauncher,
            IPoolableFactory<IOutlineView> outlineViewFactory, IBlockingCollider blockingCollider, IViewStack viewStack) :
            base(viewControllerFactory, positionInfoController, userInputService, topButtonsController, toolboxController, 
            chatMessagesWindowController, systemMessagesWindowController, controlsView, account, options, windowsService, debugPanelController,
            audioController, livesStatsController, armorStatsController, mediaShareController, storeService,
            playerController, gameMenuController, viewStack, delayedStartLauncher)
        {

            // The cast throws if the toolbox controller passed in is not the tutorial kind, so the
            // tutorial setup must supply one.
            _toolboxController = (Toolbox.ITutorialToolboxController)toolboxController;
            _toolboxController.ToolboxShowing += ToolboxControllerOnToolboxShowing;
            _controlsView = controlsView;
            _tutorialGoalView = tutorialGoalView;
            _outlineViewFactory = outlineViewFactory;
            _blockingCollider = blockingCollider;
            // Handled only once, because the handler unsubscribes itself on its first call.
            MediaShareController.Ready += MediaShareControllerOnReady;
        }

        private void ControlsViewOnSneakButtonClick()
        {
            // Turning sneak on completes the prompt and removes every outline. Turning it off
            // outlines the sneak button again and adds one more anchor entry each time.
            if (_controlsView.IsSneakMode)
            {
                DisposeAllOutline();
            }
            else
            {
                BlinkSneakButton();
            }
        }


        private void ToolboxControllerOnToolboxShowing(SurvivalInventoryWindowButtonType survivalInventoryWindowButtonType)
        {
            if (survivalInventoryWindowButtonType.Equals(SurvivalInventoryWindowButtonType.Craft))
                CraftOutline();
        }

        private void CraftOutline()
        {
            // Runs when the craft tab opens or a workbench window is shown. The in-window outline
            // is made only once while its flag is set. The toolbox craft-button outline, if there
            // is one, is then returned to the pool.
            if (_blinkCraftButtonInCraftWindowState && _craftButtonCraftWindowOutline == null)
            {
                _craftButtonCraftWindowOutline = _outlineViewFactory.Create();
                _craftButtonCraftWindowOutline.SetAnchor(_toolboxController.CraftButtonInCraftWindow);
                _outlineViewList.Add(_craftButtonCraftWindowOutline);
            }

            if(_craftOutline == null)
                return;

            _outlineViewFactory.Put(_craftOutline);
            _outlineViewList.Remove(_craftOutline);
            _craftOutline = null;
        }

        private void MediaShareControllerOnReady()
        {
            // Removed first so the delayed close is scheduled only once.
            MediaShareController.Ready -= MediaShareControllerOnReady;
            // The close is deferred through the launcher with the arguments 1 and true, while the
            // chat dead area is turned off immediately.
            DelayedStartLauncher.PerformAction(()=>
            {
                MediaShareController.Close();
                _toolboxController.EnableArmorButton(false);
                _showMediaShareController = false;
            },1, true);

            UserInputService.SetChatDeadAreaEnabled(false);
        }

        public void BlockHUD()
        {
            // Shuts off both the collider and the tutorial input service; the cast requires the
            // input service to be the tutorial kind.
            _blockingCollider.Show();
            ((ITutorialUserInputService)UserInputService).Stop();
        }

        public void UnblockHUD()
        {
            // Only the collider is closed here. This method does not restart the stopped input
            // service itself, and the rest is left to the base handler OnMainViewsStateChanged.
            _blockingCollider.Close();
            OnMainViewsStateChanged(true);
        }

        public void BlinkInventory()
        {
            // The guard stops repeated calls from stacking outlines on the inventory button.
            if(_inventoryOutline != null)
                return;
            _inventoryOutline = _outlineViewFactory.Create();
            _inventoryOutline.SetAnchor(_toolboxController.InventoryButton);
            _outlineViewList.Add(_inventoryOutline);
        }

        public void StopBlinkingInventory()
        {
            if(_inventoryOutline == null)
                return;
            _outlineViewFactory.Put(_inventoryOutline);
            _outlineViewList.Remove(_inventoryOutline);
            _inventoryOutline = null;
        }

        public void BlinkCraftButton()
        {
            // No outline is created yet; ToolboxControllerOnWindowStateChanged and CraftOutline
            // place them when the toolbox and the craft window open.
            _blinkCraftButtonState = true;
            _blinkCraftButtonInCraftWindowState = true;
        }

        public void SetCurrentRecipeId(int itemid)
        {
            _toolboxController.SetCurrentRecipeId(itemid);
        }

        public bool IsToolboxShowing
        {    
            get { return _toolboxShowing; }
        }

        public void BlockInventoryShow(bool value)
        {
            _toolboxController.BlockInventoryShow(value);
        }


        /// <summary>
        /// Returns every live outline to the pool but keeps _outlineViewDict, so ShowHudBlinking
        /// can rebuild them. The inventory and craft outline fields are cleared as well.
        /// </summary>
        public void HideHudBlinking()
        {
            _toolboxShowing = false;

            foreach (IOutlineView view in _outlineViewList)
                _outlineViewFactory.Put(view);
            _outlineViewList.Clear();
            _inventoryOutline = null;
            _craftOutline = null;
            _craftButtonCraftWindowOutline = null;
        }

        public void ShowHudBlinking()
        {
            // The outlines are already shown, so a second call would duplicate every one.
            if(_toolboxShowing)
                return;

            // Example: after BlinkJoystick and BlinkJumpButtons the list holds three anchors, so
            // three new outlines are created, replacing the three that a hide returned to the
            // pool.
            foreach (ITransform transform in _outlineViewDict)
            {
                var outlineView = _outlineViewFactory.Create();
                outlineView.SetAnchor(transform);
                _outlineViewList.Add(outlineView);
            }
            
            _toolboxShowing = true;
        }

        public void StopBlinking()
        {
            _toolboxController.StopBlinking();
        }

        /// <summary>
        /// Unlike the inventory prompt there is no guard here, so each call adds another outline
        /// and another saved anchor.
        /// </summary>
        public void BlinkJoystick()
        {
            var outlineView = _outlineViewFactory.Create();
            outlineView.SetAnchor(_controlsView.Joystick.Transform);
            _outlineViewList.Add(outlineView);
            _outlineViewDict.Add(_controlsView.Joystick.Transform);
        }

        public void BlinkJumpButtons()
        {
            var outlineView = _outlineViewFactory.Create();
            outlineView.SetAnchor(_controlsView.JoystickJumpButton);
            _outlineViewList.Add(outlineView);
            _outlineViewDict.Add(_controlsView.JoystickJumpButton);
            outlineView = _outlineViewFactory.Create();
            outlineView.SetAnchor(_controlsView.RightJumpButton);
            _outlineViewList.Add(outlineView);
            _outlineViewDict.Add(_controlsView.RightJumpButton);
        }

        public void BlinkSneakButton()
        {
            // Removing before adding keeps exactly one subscription, however often this runs.
            _controlsView.SneakButtonClick -= ControlsViewOnSneakButtonClick;
            _controlsView.SneakButtonClick += ControlsViewOnSneakButtonClick;
            var outlineView = _outlineViewFactory.Create();
            outlineView.SetAnchor(_controlsView.SneakButtonTransform);
            _outlineViewList.Add(outlineView);
            _outlineViewDict.Add(_controlsView.SneakButtonTransform);
        }

        public void CloseInventory()
        {
            _toolboxController.CloseInventory();
        }

        public void ShowGoalComplete()
        {
            DisposeAllOutline();
            _tutorialGoalView.ShowGoalComplete();
        }

        /// <summary>
        /// Ends every prompt: both craft flags are cleared, all outlines go back to the pool, and
        /// the saved anchors are forgotten.
        /// </summary>
        private void DisposeAllOutline()
        {
            _blinkCraftButtonInCraftWindowState = false;
            _blinkCraftButtonState = false;
            foreach (IOutlineView view in _outlineViewList)
                _outlineViewFactory.Put(view);
            _outlineViewList.Clear();
            _outlineViewDict.Clear();
            _inventoryOutline = null;
            _craftOutline = null;
            _craftButtonCraftWindowOutline = null;
        }

        public void ShowGoalDescription(string description)
        {            
            _tutorialGoalView.ShowGoalDescription(description);
        }

        public void Reset()
        {
            _tutorialGoalView.ShowGoalDescription(string.Empty);
        }

        public override void ShowTileEntityWindow(ITileEntity tileEntity)
        {
            base.ShowTileEntityWindow(tileEntity);
            // Only a workbench advances the craft prompt; any other tile entity just opens its
            // window.
            if (tileEntity.Type != TileEntityType.Workbench)
                return;
            CraftOutline();
        }

        /// <summary>
        /// Left empty, so store updates are ignored in the tutorial.
        /// </summary>
        public override void UpdateStoreWindow(int teleportScrollCount)
        {
        }

        protected override void CloseMainViews()
        {
            base.CloseMainViews();
            ((IView)_tutorialGoalView).Close();
        }

        protected override void ShowMainViews()
        {
            base.ShowMainViews();
            ((IView)_tutorialGoalView).Show();
            // Once the media-share ready handler has run, every re-show of the main views closes
            // media share again.
            if (!_showMediaShareController)
                MediaShareController.Close();
        }

        protected override void ToolboxControllerOnWindowStateChanged(bool state)
        {
            base.ToolboxControllerOnWindowStateChanged(state);
            // Opening the toolbox while the craft prompt is active outlines the toolbox craft
            // button once. Any other change, whether closing or opening without the prompt, drops
            // the in-window outline, stops the toolbox's craft-group blinking and drops the
            // craft-button outline. The flags stay set, so reopening the toolbox starts the prompt
            // again.
            if (state && _blinkCraftButtonState)
            {
                if (_craftOutline == null)
                {
                    _craftOutline = _outlineViewFactory.Create();
                    _craftOutline.SetAnchor(_toolboxController.CraftButton);
                    _outlineViewList.Add(_craftOutline);
                }
            }
            else
            {
                if (_craftButtonCraftWindowOutline != null)
                {
                    _outlineViewFactory.Put(_craftButtonCraftWindowOutline);
                    _outlineViewList.Remove(_craftButtonCraftWindowOutline);
                    _craftButtonCraftWindowOutline = null;
                }
                _toolboxController.StopBlinkCraftGroup();
                if (_craftOutline == null)
                    return;

                _outlineViewFactory.Put(_craftOutline);
                _outlineViewList.Remove(_craftOutline);
                _craftOutline = null;
            }
        }

        protected override IStoreController StoreController
        {
            // The tutorial has no store controller.
            get { return null; }
        }

        public override IList<IReleasable> Release()
        {
            // Outlines are returned while _outlineViewFactory is still set; the factory itself
            // goes to the caller and is nulled only after base.Release.
            StopBlinkingInventory();
            StopBlinking();
            // _controlsView is readonly and is never cleared, so its handler has to be unhooked
            // here explicitly.
            _controlsView.SneakButtonClick -= ControlsViewOnSneakButtonClick;
            DisposeAllOutline();
            var releases = base.Release();
            releases.Add(_blockingCollider);
            releases.Add(_tutorialGoalView);
            releases.Add(_outlineViewFactory);
            _blockingCollider = null;
            _tutorialGoalView = null;
            _toolboxController = null;
            _outlineViewFactory = null;
            return releases;
        }
    }
}
