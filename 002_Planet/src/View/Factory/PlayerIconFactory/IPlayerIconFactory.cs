/*
 * Internal factory that makes a skin player icon for a Skin under a parent transform, using a
 * draggable camera.
 */
using Planet.Enums;
using Planet.View.Shared.PlayerIcon.SkinPlayerIcon;
using Uniject;

namespace Planet.View.Factory.PlayerIconFactory
{
    interface IPlayerIconFactory
    {
        ISkinPlayerIcon CreateSkinPlayerIcon( Skin skin, UIDraggableCamera uiDraggableCamera, ITransform parent );
    }
}
