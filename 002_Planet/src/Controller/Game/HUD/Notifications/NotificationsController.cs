/*
 * Shows notification messages through its view and plays the notification sound for each message
 * shown. Initialize passes the anchor through to the view.
 */
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Controller.Audio;
using Planet.View;
using Planet.View.Game.HUD.Notifications;

namespace Planet.Controller.Game.HUD.Notifications
{
    internal class NotificationsController : ViewController, INotificationsController
    {
        private readonly IAudioController _audioController;
        private readonly INotificationsView _view;

        public NotificationsController(IViewStack viewStack, INotificationsView view, IAudioController audioController) : base(viewStack)
        {
            _view = view;
            _audioController = audioController;
        }

        #region INotificationsController implementation

        public override IView View
        {
            get { return _view; }
        }

        public void Initialize(AnchorAdvanced anchorAdvanced)
        {
            _view.Initialize(anchorAdvanced);
        }

        public void Show(string message)
        {
            _view.Show(message);
            // The sound plays after the view call on every Show, including repeats of the same
            // message.
            _audioController.PlayNotification();
        }

        #endregion
    }
}
