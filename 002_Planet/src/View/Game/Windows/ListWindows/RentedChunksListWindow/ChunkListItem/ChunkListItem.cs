/*
 * A list row for one rented chunk. It shows the remaining rent time in a coloured label and turns
 * clicks on its rename, renew and remove buttons into events that carry the chunk position read
 * from the row's bound value. The RentTimeLeft setter decides whether the chunk is active or
 * expired. It greys out whichever of the rename or remove buttons does not apply and stores that
 * state, so that later clicks report it. The constructor wires the button handlers and then
 * assigns a zero time, so a new row starts out expired until a real value is set.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem
{
    public class ChunkListItem : Planet.View.Game.Shared.ListItem.ListItem, IChunkListItem
    {
        [Specify("Rename")]
        private UIButtonAdv _renameButton;
        [Specify("Rent")]
        private UIButtonAdv _rentButton;
        [Specify("Remove")]
        private UIButtonAdv _removeButton;
        [Specify("Teleport/TimeLeftLabel")]
        private UILabel _timeLeftLabel;
        /// <summary>
        /// True while rent time is positive; ChangeTitleClicked receives it as is and
        /// RemoveButtonClicked receives its inverse.
        /// </summary>
        private bool _isRenameEnabled;
        private readonly Color _moreThan1DayRentTimeColor = new Color(0.078125f, 0.515625f, 0.046875f, 1f);
        private readonly Color _lessThan1DayRentTimeColor = new Color(0.93359375f, 0.4296875f, 0.0625f, 1);
        private readonly Color _expiredRentTimeColor = new Color(0.515625f, 0.046875f, 0.046875f, 1f);
        
        public event Action<Vector2i> RenewRentClicked;
        public event Action<Vector2i, bool> ChangeTitleClicked;
        public event Action<Vector2i, bool> RemoveButtonClicked;

        [Specify("Teleport")]
        protected override UIButtonAdv Button { get; set; }
        [Specify("Teleport/Label")]
        protected override UILabel Label { get; set; }
        [Specify("Teleport")]
        protected override UIDragScrollView UIDragScrollView { get; set; }

        public ChunkListItem([Resource("Prefabs/View/Game/ChunkListItem")]TestableGameObject obj, [Resource("Fonts/TTF/Arial")]Font unityFont, [Resource("Fonts/MolotFont")]UIFont nguiFont)
            : base(obj, unityFont, nguiFont)
        {
            _renameButton.Clicked += RenameButtonOnClicked;
            _rentButton.Clicked += RentButtonOnClicked;
            _removeButton.Clicked += RemoveButtonOnClicked;
            // A zero TimeSpan falls into the Ticks <= 0 branch, giving expired text and a greyed
            // rename button.
            RentTimeLeft = new TimeSpan();
        }
        
        public TimeSpan RentTimeLeft
        {
            set
            {
                // Zero or negative time counts as expired, so removal is offered and renaming is
                // switched off.
                if (value.Ticks <= 0)
                {
                    _removeButton.BackgroundSprite.color = Color.white;
                    _renameButton.BackgroundSprite.color = Color.grey;
                    _isRenameEnabled = false;
                    _timeLeftLabel.text = LangResources.ChunkRent.RentTimeExpired;
                }
                else if (value.Days == 0 && value.Hours == 0)
                {
                    // Reached only when less than an hour is left, e.g. 45 minutes gives Days 0
                    // and Hours 0.
                    _timeLeftLabel.text = string.Format(LangResources.ChunkRent.RentTimeLessThanHour);
                    _renameButton.BackgroundSprite.color = Color.white;
                    _removeButton.BackgroundSprite.color = Color.grey;
                    _isRenameEnabled = true;
                }
                else
                {
                    // Any time with a day or an hour left lands here: 1 day 5 hours formats as 1
                    // and 5, and 5 hours alone formats as 0 and 5.
                    _timeLeftLabel.text = string.Format(LangResources.ChunkRent.RentTimeManyDays, value.Days, value.Hours);
                    _renameButton.BackgroundSprite.color = Color.white;
                    _removeButton.BackgroundSprite.color = Color.grey;
                    _isRenameEnabled = true;
                }

                // Colour uses its own thresholds: green only for at least one full day, orange for
                // any positive time under a day (so 5 hours is orange), red once expired.
                _timeLeftLabel.color = value.Days > 0 ? _moreThan1DayRentTimeColor :
                                       value.Ticks > 0 ? _lessThan1DayRentTimeColor : _expiredRentTimeColor;
            }
        }
        
        public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView)
        {
            // Gives the rent and rename buttons the list's scroll view, so drags that start on
            // them still scroll the list.
            _rentButton.GetComponent<UIDragScrollView>().scrollView = _renameButton.GetComponent<UIDragScrollView>().scrollView = uiScrollView;
            base.Initialize(parent, name, text, value, fontType, uiScrollView);
        }

        protected override void SetFontType(FontType type)
        {
            base.SetFontType(type);
            switch (type)
            {
                case FontType.Unity:
                    // The time-left label follows the same font choice the base applies to the
                    // main label; an unknown FontType throws after the base call has run.
                    _timeLeftLabel.ambigiousFont = UnityFont;
                    break;
                case FontType.NGUI:
                    _timeLeftLabel.ambigiousFont = NGUIFont;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private void RenameButtonOnClicked()
        {
            var handler = ChangeTitleClicked;
            // The rename event always fires and passes the enabled flag, leaving the subscriber to
            // decide whether renaming is allowed.
            if (handler != null) handler(GetValue<Model.Options.RentedChunk>().Position, _isRenameEnabled);
        }
        
        private void RentButtonOnClicked()
        {
            var handler = RenewRentClicked;
            // Renewal sends only the position and fires whether or not the rent has expired.
            if (handler != null) handler(GetValue<Model.Options.IRentedChunk>().Position);
        }
        
        private void RemoveButtonOnClicked()
        {
            var handler = RemoveButtonClicked;
            // The remove event passes true only when the chunk is expired.
            if (handler != null) handler(GetValue<Model.Options.RentedChunk>().Position, !_isRenameEnabled);
        }
    }
}
