/*
 * Sits between the top-button view and the rest of the HUD. The constructor subscribes to the
 * view's button, ready and drop-down events, and the controller re-raises them as its own events,
 * tracking the chat status on drop-down clicks. The chat drop-down is rebuilt from a pooled item
 * factory whenever that status changes, and it always holds two entries: show or hide first, then
 * clear. Offset, scale and colour calls are passed to the view. Release clears every subscriber
 * and hands the factory and view to the caller, so no member that uses them may run afterwards.
 */
#region using

using System;
using System.Collections.Generic;
using static Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;
using UnityEngine;

#endregion

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal abstract class TopButtonsController : ViewController, ITopButtonsController
    {
        /// <summary>
        /// InitializeDropDown reads this list by index, so index 0 must be Show, index 1 Hide and
        /// the last entry Clear.
        /// </summary>
        private readonly List<ChatDropDownItem> _dropDownItems = new List<ChatDropDownItem>
            {
                new ChatDropDownItem(ChatButtonType.Show, "show_chat", Common.ShowChat),
                new ChatDropDownItem(ChatButtonType.Hide, "hide_chat", Common.HideChat),
                new ChatDropDownItem(ChatButtonType.Clear, "clear_chat", Common.ClearChat),
            };

        /// <summary>
        /// Starts at the enum's default value and is changed only in UpdateChatDropDown; it decides
        /// whether the drop-down offers Show or Hide.
        /// </summary>
        private TopButtonChatStatus _chatButtonStatus;
        private IPoolableFactory<IChatButtonTypeDropDownButton> _dropDownItemFactory;
        private List<Rect> _deadAreas;
        private ITopButtonsView _view;

        protected TopButtonsController(ITopButtonsView view, IViewStack viewStack, IPoolableFactory<IChatButtonTypeDropDownButton> dropDownItemFactory) : base(viewStack)
        {


            _view = view;
            _dropDownItemFactory = dropDownItemFactory;

            _view.ButtonClick += ViewOnButtonClick;
            _view.Ready += ViewOnReady;

            // Needs _view and _dropDownItemFactory assigned above, since InitializeDropDown uses
            // both.
            InitializeDropDown();

            _view.DropDownItemClicked += ViewOnDropDownItemClicked;
            _view.DropDownStateChange += ViewOnDropDownStateChange;
        }

        public UISprite ChatButtonsBackground
        {
            get { return _view.ChatButtonsBackground; }
        }

        public List<Rect> DeadAreas
        {
            get
            {
                // If the view has no dead areas, the error is logged and the last non-null list
                // read is returned; before any successful read that is null.
                if (_view.DeadAreas != null)
                    _deadAreas = _view.DeadAreas;
                else
                    Logger.LogError(Logger.LogComponents.GUI, "TopButtonsController.DeadAreas is null!!!");
                return _deadAreas;
            }
        }

        public Transform ToggleChatButtonsWidget
        {
            get { return _view.ToggleChatButtonsWidgetTransform; }
        }
        public override IView View
        {
            get { return _view; }
        }

        public event Action<TopButtonsButtonType> ButtonClick;
        public event Action<ChatButtonType> DropDownItemClicked;
        public event Action<bool> DropDownStateChanged;
        public event Action Ready;

        public IList<IReleasable> Release()
        {
            DropDownStateChanged = null;
            ButtonClick = null;
            DropDownItemClicked = null;
            Ready = null;

            // The caller owns releasing these two, and the fields are cleared so this controller
            // keeps no reference to them.
            var releases = new List<IReleasable> {_dropDownItemFactory, _view};

            _dropDownItemFactory = null;
            _view = null;

            return releases;
        }

        public void SetOffset(int offset)
        {
            // Only positive offsets go up by one: 3 reaches the view as 4, while 0 and negative
            // values pass unchanged.
            if (offset > 0)
                offset++; //if show offset fix
            _view.SetOffset(offset);

        }

        public void SetScale(float scale)
        {
            _view.SetLocalScale(scale);
        }
        public void UpdateChatDropDown(TopButtonChatStatus chatButtonStatus)
        {
            // An unchanged status means the items already match, so the pool is not emptied and
            // refilled.
            if (_chatButtonStatus == chatButtonStatus)
                return;
            _chatButtonStatus = chatButtonStatus;
            InitializeDropDown();
        }

        public void UpdateHudColors(Color color)
        {
            _view.UpdateHudColors(color);
        }
        private void ViewOnButtonClick(TopButtonsButtonType buttonType)
        {
            OnButtonClick(buttonType);
        }

        private void ViewOnDropDownItemClicked(ChatButtonType buttonType)
        {
            if (DropDownItemClicked != null)
                DropDownItemClicked(buttonType);

            // Subscribers hear the click first. Show and Hide then swap the offered entry, and
            // Clear leaves the status as it is.
            switch (buttonType)
            {
                case ChatButtonType.Show:
                    UpdateChatDropDown(TopButtonChatStatus.ShowChat);
                    break;
                case ChatButtonType.Hide:
                    UpdateChatDropDown(TopButtonChatStatus.HideChat);
                    break;
            }
        }

        protected void ViewOnDropDownStateChange(bool state)
        {
            if (DropDownStateChanged != null)
                DropDownStateChanged(state);
        }

        private void ViewOnReady()
        {
            OnReady();
        }

        private void InitializeDropDown()
        {
            var dropDownItemList = new List<IDropDownItem<ChatButtonType>>(_dropDownItems.Count);
            // Returns every item created earlier to the pool before the two new ones are taken
            // from it.
            _dropDownItemFactory.PutAll();

            var dropDownItem = _dropDownItemFactory.Create();
            // With status ShowChat the first entry offers Hide (index 1); any other status offers
            // Show (index 0).
            var anotherItemIndex = _chatButtonStatus == TopButtonChatStatus.ShowChat ? 1 : 0;
            dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[anotherItemIndex].Type, _dropDownItems[anotherItemIndex].LabelText, _dropDownItems[anotherItemIndex].IconName);
            dropDownItemList.Add(dropDownItem);

            // The second entry is always the last item in the list, Clear.
            anotherItemIndex = _dropDownItems.Count - 1;
            dropDownItem = _dropDownItemFactory.Create();
            dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[anotherItemIndex].Type, _dropDownItems[anotherItemIndex].LabelText, _dropDownItems[anotherItemIndex].IconName);
            dropDownItemList.Add(dropDownItem);

            _view.SetDropDownListItems(dropDownItemList);
        }

        protected virtual void OnButtonClick(TopButtonsButtonType buttonType)
        {
            if (ButtonClick != null)
                ButtonClick(buttonType);
        }

        protected virtual void OnReady()
        {
            if (Ready != null)
                Ready();
        }

        private struct ChatDropDownItem
        {
            public readonly string IconName;
            public readonly string LabelText;
            public readonly ChatButtonType Type;

            /// <summary>
            /// The argument order is type, icon name, label text, so the initializer's second value
            /// is the icon name and its third value is the label.
            /// </summary>
            public ChatDropDownItem(ChatButtonType type, string iconName, string labelText)
            {
                LabelText = labelText;
                IconName = iconName;
                Type = type;
            }
        }

    }
}
