/*
 * Drives the HUD element for rented-chunk time left and its dropdown menu. The dropdown is rebuilt
 * from a fixed five-entry table, using pooled buttons from the factory, whenever manual
 * highlighting or the highlight status changes. Account updates and chunk expiry trigger a recount
 * of expired chunks for the indicator. Dropdown clicks are re-raised with a click sound, and state
 * changes are relayed. Release detaches from the account and hands the factory and view back for
 * releasing, after which the controller cannot be used.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Audio;
using static Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TTL;
using Planet.View.Shared.DropDown.DropDownItem;
using UnityEngine;
using Uniject.Interface;
using IAccount = Planet.Model.Options.IAccount;
using IRentedChunk = Planet.Model.Options.IRentedChunk;

// ReSharper disable LocalizableElement

namespace Planet.Controller.Game.HUD.TTL
{
    public class TTLController : WidgetController, ITTLController
    {
        private IPoolableFactory<IRentChunkButtonTypeDropDownButton> _dropDownItemFactory;
        private readonly IAudioController _audioController;
        private readonly IAccount _account;
        private bool _enableManualHighlighting;
        /// <summary>
        /// Starts at the enum's default and is only changed through UpdateMyChunksDropDown.
        /// </summary>
        private RentedChunksHighlightStatus _rentedChunksStatus;
        private ITTLView _view;

        /// <summary>
        /// Order matters: entries 0 and 1 are the show/hide highlight pair, from which
        /// InitializeDropDown picks one, and entries from index 2 on are always added. The second
        /// argument is the icon name and the third the label.
        /// </summary>
        private readonly List<TTLDropDownItem> _dropDownItems = new List<TTLDropDownItem>
        {
            new TTLDropDownItem(RentChunkButtonType.HighlightMyChunks, "Highlight", ChunkRent.ShowMyChunks),
            new TTLDropDownItem(RentChunkButtonType.HideHighlightingMyChunks, "Highlight", ChunkRent.HideMyChunks),
            new TTLDropDownItem(RentChunkButtonType.RentChunk, "RentChunk", ChunkRent.RentChunk),
            new TTLDropDownItem(RentChunkButtonType.ChunkList, "ChunkList", ChunkRent.ChunkList),
            new TTLDropDownItem(RentChunkButtonType.AutohideMyChunks, "Options", ChunkRent.AutohideMyChunks)
        };

        public TTLController(IViewStack viewStack,
            ITTLView view,
            IAudioController audioController,
            IPoolableFactory<IRentChunkButtonTypeDropDownButton> dropDownItemFactory,
            IAccount account)
            : base(viewStack, view)
        {
            _view = view;
            _audioController = audioController;
            _dropDownItemFactory = dropDownItemFactory;
            _account = account;

            // These account subscriptions are removed in Release; the view subscriptions are not.
            _account.Updated += AccountOnUpdated;
            _account.ChunkExpiring += AccountOnChunkExpiring;
            _view.DropDownItemClicked += ViewOnDropDownItemClicked;
            _view.DropDownStateChange += ViewOnDropDownStateChange;

            // Manual highlighting starts off, so the first build contains only the three entries
            // from index 2 on.
            InitializeDropDown();
        }

        public event Action<RentChunkButtonType> DropDownItemClicked;

        public event Action<bool> DropDownStateChange;

        public override IView View
        {
            get { return _view; }
        }

        public IList<IReleasable> Release()
        {
            _account.Updated -= AccountOnUpdated;
            _account.ChunkExpiring -= AccountOnChunkExpiring;

            // The caller takes over releasing the factory and view. Once the fields are nulled,
            // any later call that touches them throws NullReferenceException, so Release must be
            // the last call.
            var list = new List<IReleasable> {_dropDownItemFactory, _view};

            _dropDownItemFactory = null;
            _view = null;

            return list;
        }

        public void EnableManualHighlighting(bool enable)
        {
            _enableManualHighlighting = enable;
            // Rebuilding adds or removes the highlight entry straight away.
            InitializeDropDown();
        }

        public void SetOffset(int offset)
        {
            // Same shift as the position bar: a positive offset of 5 reaches the view as 6, while
            // zero and negative values pass unchanged.
            if (offset > 0)
            {
                ++offset;
            }

            _view.SetOffset(offset);
        }

        public void UpdateHudColors(Color color)
        {
            _view.UpdateHudColors(color);
        }

        public void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksStatus)
        {
            // Passing the current status throws, including a first call with the field's default
            // value, so callers must send only real changes.
            if (_rentedChunksStatus == rentedChunksStatus)
            {
                throw new Exception("rentedChunksStatus is the same = " + rentedChunksStatus);
            }
            _rentedChunksStatus = rentedChunksStatus;
            InitializeDropDown();
        }

        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = default(ChunkRentStatus))
        {
            _view.UpdateTTLInfo(ttl, rentStatus);
        }

        private void ViewOnDropDownItemClicked(RentChunkButtonType buttonType)
        {
            var handler = DropDownItemClicked;
            if (handler != null)
            {
                handler(buttonType);
            }
            // The click sound plays after the listeners have run, whether or not any listener is
            // attached.
            _audioController.PlayButtonClick();
        }

        private void ViewOnDropDownStateChange(bool state)
        {
            if (DropDownStateChange != null)
            {
                DropDownStateChange(state);
            }
        }

        private void AccountOnChunkExpiring(IRentedChunk rentedChunk, bool expired)
        {
            // Only a chunk that has actually expired triggers a recount; notices for chunks still
            // running are ignored.
            if (expired)
            {
                UpdateExpiredChunks();
            }
        }

        private void AccountOnUpdated()
        {
            UpdateExpiredChunks();
        }

        private void UpdateExpiredChunks()
        {
            // A chunk counts as expired when its TimeLeft is zero or negative. With times of 2 h,
            // 0 and -5 min the count is 2; a null list gives 0.
            var expiredChunks = 0;
            var rentedChunks = _account.RentedChunks;

            if (rentedChunks != null)
            {
                for (var i = 0; i < rentedChunks.Count; i++)
                {
                    var rentedChunk = rentedChunks[i];
                    if (rentedChunk.TimeLeft.Ticks <= 0)
                    {
                        ++expiredChunks;
                    }
                }
            }

            // The indicator is only pushed while the view is shown; ShowView recounts after
            // showing so a hidden view catches up.
            if (_view.IsShown)
            {
                _view.UpdateExpiredChunksIndicator(expiredChunks);
            }
        }

        public override void ShowView()
        {
            base.ShowView();
            UpdateExpiredChunks();
        }

        private void InitializeDropDown()
        {
            var newDropDownItems = new List<IDropDownItem<RentChunkButtonType>>(_dropDownItems.Count);
            // All pooled buttons are returned to the factory before new ones are taken, so earlier
            // buttons are reused rather than piling up.
            _dropDownItemFactory.PutAll();

            IRentChunkButtonTypeDropDownButton dropDownItem;

            if (_enableManualHighlighting)
            {
                dropDownItem = _dropDownItemFactory.Create();
                // With HighlightShow the hide entry (index 1) is offered; any other status offers
                // the show entry (index 0).
                var typeIndex = _rentedChunksStatus == RentedChunksHighlightStatus.HighlightShow ? 1 : 0;
                dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[typeIndex].Type,
                    _dropDownItems[typeIndex].LabelText, _dropDownItems[typeIndex].IconName);
                newDropDownItems.Add(dropDownItem);
            }

            // With manual highlighting the list has four buttons; without it, three.
            for (var i = 2; i < _dropDownItems.Count; ++i)
            {
                dropDownItem = _dropDownItemFactory.Create();
                dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[i].Type, _dropDownItems[i].LabelText,
                    _dropDownItems[i].IconName);
                newDropDownItems.Add(dropDownItem);
            }

            _view.SetDropDownListItems(newDropDownItems, !_enableManualHighlighting);
        }

        /// <summary>
        /// The constructor takes its arguments as type, icon, label, which differs from the field
        /// order.
        /// </summary>
        private struct TTLDropDownItem
        {
            public readonly string IconName;
            public readonly string LabelText;
            public readonly RentChunkButtonType Type;

            public TTLDropDownItem(RentChunkButtonType type, string iconName, string labelText)
            {
                LabelText = labelText;
                IconName = iconName;
                Type = type;
            }
        }
    }
}
