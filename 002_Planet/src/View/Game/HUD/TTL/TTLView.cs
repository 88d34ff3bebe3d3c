/*
 * Shows the remaining time of the current chunk, with a colour taken from its rent status, plus a
 * drop-down of rent actions and a badge counting expired chunks. The drop-down's click is
 * forwarded to DropDownItemClicked and then the drop-down closes. When it opens or closes,
 * DeadArea grows to cover the open list or returns to the value saved on the last widget change.
 * The badge also moves into the ChunkList item or back to its own place. SetDropDownListItems must
 * run before the list opens, so the badge has its ChunkList parent.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.TTL.TTLDropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.TTL
{
    internal class TTLView : WidgetView, ITTLView
    {
        /// <summary>
        /// Pixels added to the label width to get the badge width.
        /// </summary>
        private const int _expiredChunkLabelMargin = 40;

        [Specify("Button/Items/Background")]
        private UISprite _backgroundItems;
        [Specify("Button", CreateIfMissing = true)]
        private TTLDropDown.TTLDropDown _dropDown;
        [Specify("ExpiredChunks")]
        private UISprite _expiredChunks;
        [Specify("ExpiredChunks/ExpiredChunksLabel")]
        private UILabel _expiredChunksLabel;
        [Specify("Background")]
        private GameObject _ttlBackground;
        [Specify("Frame")]
        private UISprite _ttlFrame;
        [Specify("Label")]
        private UILabel _ttlLabel;
        /// <summary>
        /// Label colours chosen by UpdateTTLInfo for each rent status.
        /// </summary>
        private readonly Color _availableColor = new Color32(255, 255, 255, 255);
        private readonly float _defaultLeftPosition;
        private readonly float _defaultTopPosition;
        private readonly ITransform _defaultTransform;
        private readonly int _defaultWidth;
        private readonly ITransform _expiredTransform;
        private readonly Color _rentedByCurrentPlayerColor = new Color32(70, 200, 90, 255);
        private readonly Color _rentedByOtherPlayerColor = new Color32(150, 60, 60, 255);
        private readonly Color _spawnZoneColor = new Color32(200, 60, 60, 255);

        private bool _attachToDropDown;
        /// <summary>
        /// DeadArea saved on each widget change and restored when the drop-down closes.
        /// </summary>
        private Rect _defaultDeadArea;
        private int _expiredChunksCount;
        private readonly AnchorAbsolute _originalAnchors;
        private ITransform _parent;

        public TTLView([Resource("Prefabs/View/Game/HUD/TTL", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor) 
            : base(obj)
        {
            _dropDown.Clicked += DropDownOnClicked;
            _dropDown.DropDownStateChanged += DropDownOnDropDownStateChanged;
            Widget.SetAnchor(uiRootInheritor.Transform);
            DropDownTransform = _dropDown.ItemsTransform;
            // The badge's original position, width and parent, used whenever the drop-down is
            // closed.
            _defaultLeftPosition = _expiredChunks.transform.localPosition.x;
            _defaultTopPosition = _expiredChunks.transform.localPosition.y;
            _defaultWidth = _expiredChunks.width;
            _expiredTransform = new UnityTransform(_expiredChunks.gameObject);
            _defaultTransform = Obj.Transform;
            _originalAnchors = Widget.GetAnchorsAbsolute();
        }

        public ITransform DropDownTransform
        {
            get;
            private set;
        }

        /// <summary>
        /// Destroys the object and returns null instead of a list of releasables.
        /// </summary>
        public IList<IReleasable> Release()
        {
            Obj.Destroy();
            return null;
        }

        public void SetDropDownListItems(List<IDropDownItem<RentChunkButtonType>> list, bool hideDropDown = false)
        {
            _dropDown.Initialize(list, UIPopupList.Position.Below);
            _backgroundItems.SetAnchor(_ttlBackground);
            // The first ChunkList item becomes the badge's parent while the list is open; without
            // one, _parent keeps its earlier value.
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].Model == RentChunkButtonType.ChunkList)
                {
                    _parent = list[i].Obj.Transform;
                    break;
                }                
            }
            if (hideDropDown)
            {
                _dropDown.Close();
            }
        }

        public void SetOffset(int pixels)
        {
            // Shifts bottom and top from the original anchors, so repeated calls replace the
            // offset rather than adding to it.
            Widget.SetUnifiedAnchor(_originalAnchors.Target, new[] { _originalAnchors.LeftAbsolute, _originalAnchors.RightAbsolute, _originalAnchors.BottomAbsolute - pixels, _originalAnchors.TopAbsolute - pixels });
            Widget.onChange += WidgetOnChange;
        }

        public void UpdateExpiredChunksIndicator(int expiredChunksCount)
        {
            _expiredChunksCount = expiredChunksCount;
            UpdateExpiredChunksIndicator();
        }

        public void UpdateHudColors(Color color)
        {
            _ttlFrame.color = color;
            _ttlLabel.color = color;
        }

        /// <summary>
        /// A status with no case leaves the colour as it was; UpdateHudColors also sets this
        /// label's colour, so the later of the two calls wins.
        /// </summary>
        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent)
        {
            _ttlLabel.text = ttl;
            switch (rentStatus)
            {
                case ChunkRentStatus.AvailableForRent:
                    _ttlLabel.color = _availableColor;
                    break;
                case ChunkRentStatus.RentedByCurrentPlayer:
                    _ttlLabel.color = _rentedByCurrentPlayerColor;
                    break;
                case ChunkRentStatus.RentedByOtherPlayer:
                    _ttlLabel.color = _rentedByOtherPlayerColor;
                    break;
                case ChunkRentStatus.SpawnZone:
                    _ttlLabel.color = _spawnZoneColor;
                    break;
            }            
        }

        public override void Close()
        {
            base.Close();
            _dropDown.Close();            
        }

        private void DropDownOnClicked(RentChunkButtonType buttonType)
        {
            if (DropDownItemClicked != null)
            {
                DropDownItemClicked(buttonType);
            }            
            // The drop-down closes after every click, once subscribers have been told.
            _dropDown.Close();
        }

        private void DropDownOnDropDownStateChanged(bool state)
        {
            _attachToDropDown = state;
            // When open, y drops by the list's background height and the height grows by it.
            // Example: height 30 and background 100 give 130. The width becomes the item
            // background's scaled width divided by NGUIScreenRatio.
            DeadArea = state ? new Rect(_defaultDeadArea.x, _defaultDeadArea.y - _dropDown.GetBackgroundHeight(),
                _backgroundItems.width * _backgroundItems.transform.localScale.x / Tools.Tools.NGUIScreenRatio, _defaultDeadArea.size.y + _dropDown.GetBackgroundHeight()) : _defaultDeadArea;
            OnDropDownStateChanged(state);
            // Runs after _attachToDropDown changes, so the badge follows the list.
            UpdateExpiredChunksIndicator();
        }

        protected override void WidgetOnChange()
        {
            base.WidgetOnChange();
            _defaultDeadArea = DeadArea;
        }

        private void OnDropDownStateChanged(bool state)
        {
            if (DropDownStateChange != null)
            {
                DropDownStateChange(state);
            }
        }

        private void UpdateExpiredChunksIndicator()
        {
            // Hidden for any count of zero or less; a zero count stops here.
            _expiredChunks.gameObject.SetActive(_expiredChunksCount > 0);
            if (_expiredChunksCount == 0)
            {
                return;
            }
            _expiredChunksLabel.text = _expiredChunksCount.ToString();
            var labelWidth = _expiredChunksLabel.width;
            var totalWidth = labelWidth + _expiredChunkLabelMargin;
            _expiredChunks.width = totalWidth;
            // The badge is switched off while it is reparented and moved, then switched back on
            // after.
            _expiredTransform.Transform.gameObject.SetActive(false);

            if (_attachToDropDown == false)
            {                                                
                _expiredTransform.Parent = _defaultTransform;
                // Shifts x by a quarter of the extra width. Example: default width 60 and total 70
                // move it 2.5 to the right.
                _expiredChunks.gameObject.transform.localPosition = new Vector3(_defaultLeftPosition + (totalWidth - _defaultWidth) / 4f,_defaultTopPosition, _expiredChunks.transform.localPosition.z);
            }
            else
            {
                _expiredTransform.Parent = _parent;                
                // Inside the ChunkList item the badge sits at x 90, minus a quarter of the extra
                // width.
                _expiredChunks.gameObject.transform.localPosition = new Vector3(90 - (totalWidth - _defaultWidth) / 4f, 0, _expiredChunks.transform.localPosition.z);
            }

            _expiredTransform.Transform.gameObject.SetActive(true);
        }

        public event Action<RentChunkButtonType> DropDownItemClicked;
        public event Action<bool> DropDownStateChange;
    }
}
