/*
 * Selectable icon for one skin. Initialize links the drag camera, shows the skin name split at
 * capital letters, stores the skin, and places the object under a parent with a name made from the
 * skin's number. Clicks are raised again as Clicked, carrying the icon itself.
 */
using System;
using Planet.Enums;
using Planet.Tools.Extensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.PlayerIcon.SkinPlayerIcon
{
    internal class SkinPlayerIcon : PlayerIcon, ISkinPlayerIcon
    {
        #region Fields

        public event Action<SkinPlayerIcon> Clicked;

        [Specify("Frame")]
        private UISprite _frame;
        [Specify("NameLabel")]
        private UILabel _nameLabel;
        [Specify("")]
        private UIDragCamera _uiDragCamera;

        #endregion

        #region .ctor

        public SkinPlayerIcon([Resource("Prefabs/View/Shared/SkinPlayerIcon")] TestableGameObject obj) : base(obj)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selection is shown only by the frame sprite, so the frame's enabled state is the
        /// selection state.
        /// </summary>
        public bool Selected
        {
            get { return _frame.enabled; }
            set { _frame.enabled = value; }
        }

        public Skin Skin { get; private set; }

        #endregion

        #region Methods

        public void Initialize(Skin skin, UIDraggableCamera camera, ITransform parent)
        {
            _uiDragCamera.draggableCamera = camera;
            _nameLabel.text        = skin.ToString().SplitByCapitalLetter();
            Skin                   = skin;
            
            // The object name is the enum value padded to three digits. For example, value 7 gives
            // "007", so names sort in skin order.
            Initialize(parent, ((int) skin).ToString("000"));
        }

        protected override void OnClicked()
        {
            var handler = Clicked;

            if (handler != null)
            {
                handler(this);
            }
        }

        #endregion
    }
}
