/*
 * Builds skin player icons: each call resolves a new ISkinPlayerIcon from the Ninject kernel and
 * initializes it with the skin, the draggable camera and the parent transform before returning it.
 */
using Planet.Enums;
using Planet.View.Shared.PlayerIcon.SkinPlayerIcon;
using Ninject;
using Uniject;

namespace Planet.View.Factory.PlayerIconFactory
{
	internal class PlayerIconFactory : IPlayerIconFactory
	{
		private readonly IKernel _kernel;

		public PlayerIconFactory(IKernel kernel)
		{
			this._kernel = kernel;
		}

		public ISkinPlayerIcon CreateSkinPlayerIcon(Skin skin, UIDraggableCamera uiDraggableCamera, ITransform parent)
		{
			ISkinPlayerIcon skinPlayerIcon = this._kernel.Get<ISkinPlayerIcon>();
			skinPlayerIcon.Initialize(skin, uiDraggableCamera, parent);

			return skinPlayerIcon;
		}
	}
}
