/*
 * Connects a media-share view to the rest of the HUD. Recording commands and reparenting go
 * straight to the view. The view's own action events are re-raised through this controller's
 * ActionPerformed event, so listeners only need the controller.
 */
using System;
using Planet.Service.MediaShare;
using Planet.View;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;

namespace Planet.Controller.Game.HUD.MediaShare
{
    internal class MediaShareController : WidgetController, IMediaShareController
    {
        private readonly IMediaShareService _mediaShareService;
        private readonly IMediaShareView _view;

        public MediaShareController(IViewStack viewStack, IMediaShareView view, IMediaShareService mediaShareService)
            : base(viewStack, view)
        {
            _view = view;
            _mediaShareService = mediaShareService;

            _view.ActionPerformed += ViewOnActionPerformed;
        }

        public event Action<MediaShareAction> ActionPerformed;

        #region IMediaShareController implementation

        public override IView View
        {
            get { return _view; }
        }

        public void EnableRecordingVideo()
        {
            _view.EnableRecordingVideo();
        }

        public void ResetVideoRecording()
        {
            _view.ResetVideoRecording();
        }

        public void SetParent(Transform parent)
        {
            _view.SetParent(parent);
        }

        public void StopRecording()
        {
            _view.StopRecording();
        }

        #endregion

        public override void ShowView()
        {
            // The recording flag is read from the service each time the view is shown, so the view
            // opens in the service's current state rather than one cached earlier.
            _view.Show(_mediaShareService.IsVideoRecording);
        }

        private void ViewOnActionPerformed(MediaShareAction mediaShareAction)
        {
            OnActionPerformed(mediaShareAction);
        }

        protected virtual void OnActionPerformed(MediaShareAction mediaShareAction)
        {
            // Copying the delegate to a local first means a listener unsubscribing between the
            // null check and the call cannot cause a null invocation.
            var handler = ActionPerformed;
            if (handler != null)
            {
                handler(mediaShareAction);
            }
        }
    }
}
