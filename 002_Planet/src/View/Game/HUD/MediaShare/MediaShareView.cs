/*
 * A HUD widget with two buttons: the action button takes a screenshot or starts and stops video
 * recording, and the switch button cycles between photo and video mode. Two index fields hold the
 * state: _currentModeIndex picks photo or video, and _currentVideoModeIndex picks whether the next
 * press records or stops. Both wrap around their string arrays, and the sprite names in those
 * arrays get a platform prefix chosen in the constructor. Each press raises ActionPerformed with a
 * MediaShareAction. Callers sync recording state through StopRecording, ResetVideoRecording and
 * Show(bool), which also switch a color tween that makes the button blink while recording.
 */
using System;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.MediaShare
{
    internal class MediaShareView : WidgetView, IHUDView, IMediaShareView
    {
        private enum ActionMode
        {
            Photo,
            Video
        }

        private enum VideoMode
        {
            Rec,
            Stop
        }

        /// <summary>
        /// Switch-button sprite names indexed by _currentModeIndex; the array order must match
        /// ActionMode, and its length sets how many modes the switch cycles through.
        /// </summary>
        private readonly string[] _modes = { "PhotoMode", "VideoMode" };
        private readonly string _photo;
        /// <summary>
        /// Index 0 is the record sprite and index 1 the stop sprite, matching the VideoMode cast in
        /// CurrentVideoMode.
        /// </summary>
        private readonly string[] _videoModes;
        [Specify("ActionButton")]
        private UIButtonAdv _actionButton;
        [Specify("ActionSwitchButton")]
        private UIButtonAdv _actionSwitchButton;
        private int _currentModeIndex = 0;
        private int _currentVideoModeIndex = 0;
        /// <summary>
        /// Resolved from the same ActionButton object; enabling it makes the button blink, and
        /// disabling it leaves whatever color the tween reached, so StopBlinkingButton restores the
        /// saved default color.
        /// </summary>
        [Specify("ActionButton")]
        private TweenColor _tweenColor;
        private readonly Color _actionButtonDefaultColor;
        private readonly Vector3 _actionButtonInitialPosition;

        public MediaShareView([Resource("Prefabs/View/Game/HUD/MediaShare", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
            : base(obj)
        {
            float aspectRatio;
            string platformName;
            // OSX and iOS get the "iOS/" sprite prefix and a square button (ratio 1); every other
            // platform gets "Android/" and a narrow one, e.g. a background height of 64 gives a
            // width of (int)(64 * 0.46875) = 30.
            switch (DeviceInfo.Platform)
            {
                case DeviceInfo.PlatformType.OSX:
                case DeviceInfo.PlatformType.iOS:
                    platformName = "iOS/";
                    aspectRatio = 1;
                    break;
                default:
                    platformName = "Android/";
                    aspectRatio = 0.46875f;
                    break;
            }

            _photo = string.Format("{0}Photo", platformName);
            _videoModes = new[] { string.Format("{0}Rec", platformName), string.Format("{0}Stop", platformName) };

            // The real position is saved before the button is moved onto the switch button's spot;
            // EnableRecordingVideo puts it back.
            _actionButtonInitialPosition = _actionButton.transform.localPosition;
            _actionButton.transform.localPosition = _actionSwitchButton.transform.localPosition;
            _actionButton.Background.width = (int)(_actionButton.Background.height * aspectRatio);
            _actionButton.Clicked += ActionButtonOnClicked;
            _actionSwitchButton.Clicked += ActionSwitchButtonOnClicked;
            // Both indexes start at 0, so this shows the photo sprite.
            SetActionButton();
            // Read after the button is set up so that StopBlinkingButton has a color to restore.
            _actionButtonDefaultColor = _actionButton.defaultColor;

            SetAnchorNull = false;
        }

        public event Action<MediaShareAction> ActionPerformed;

        private ActionMode CurrentMode
        {
            get { return (ActionMode) _currentModeIndex; }
        }

        private VideoMode CurrentVideoMode
        {
            get { return (VideoMode) _currentVideoModeIndex; }
        }

        public void SetParent(Transform parent)
        {
            Widget.SetAnchor(parent);
        }

        public void EnableRecordingVideo()
        {
            _actionButton.transform.localPosition = _actionButtonInitialPosition;
            _actionSwitchButton.Enabled = true;
        }

        public void ResetVideoRecording()
        {
            _currentVideoModeIndex = 0;
            _actionButton.normalSprite = _videoModes[_currentVideoModeIndex];
        }

        /// <summary>
        /// Only acts in video mode: if the next press would stop (a recording is under way), it
        /// flips back to record and reports StopRecording itself; blinking is switched off in
        /// either video state.
        /// </summary>
        public void StopRecording()
        {
            if (CurrentMode == ActionMode.Video)
            {
                if (CurrentVideoMode == VideoMode.Stop)
                {
                    SetNextVideoMode();
                    OnActionPerformed(MediaShareAction.StopRecording);
                }
                StopBlinkingButton();
            }
        }

        /// <summary>
        /// True means a recording is running, so the button blinks. False while the state is still
        /// Stop means recording ended elsewhere, so the state returns to record without raising an
        /// event.
        /// </summary>
        public void Show(bool isVideoRecording)
        {
            if (isVideoRecording)
            {
                StartBlinkingButton();
            }
            else
            {
                if (CurrentMode == ActionMode.Video && CurrentVideoMode == VideoMode.Stop)
                {
                    SetNextVideoMode();
                    StopBlinkingButton();
                }
            }
            base.Show();
        }

        public void StartBlinkingButton()
        {
            _tweenColor.enabled = true;
        }

        public void StopBlinkingButton()
        {
            _tweenColor.enabled = false;
            _actionButton.defaultColor = _actionButtonDefaultColor;
        }

        /// <summary>
        /// Routes to Show(false) so the widget still appears, and logs an error because callers
        /// should state the recording status.
        /// </summary>
        public override void Show()
        {
            Show(false);
            Logger.LogError(Logger.LogComponents.GUI, "Use Show(bool) method!");
        }

        /// <summary>
        /// The event is raised before the video state advances. Trace: in Rec a press sends
        /// StartRecording, starts blinking and moves the index to 1 (Stop); the next press sends
        /// StopRecording, stops blinking and wraps the index to 0.
        /// </summary>
        private void ActionButtonOnClicked()
        {
            MediaShareAction type;
            switch (CurrentMode)
            {
                case ActionMode.Photo:
                    type = MediaShareAction.TakeScreenshot;
                    break;
                case ActionMode.Video:
                    switch (CurrentVideoMode)
                    {
                        case VideoMode.Rec:
                            type = MediaShareAction.StartRecording;
                            StartBlinkingButton();
                            break;
                        case VideoMode.Stop:
                            type = MediaShareAction.StopRecording;
                            StopBlinkingButton();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            OnActionPerformed(type);
            if (CurrentMode == ActionMode.Video)
                SetNextVideoMode();
        }

        private void ActionSwitchButtonOnClicked()
        {
            SetNextActionMode();
        }

        protected virtual void OnActionPerformed(MediaShareAction actionMode)
        {
            Action<MediaShareAction> handler = ActionPerformed;
            if (handler != null) handler(actionMode);
        }

        protected override void WidgetOnChange()
        {
            if (DeviceInfo.Platform == DeviceInfo.PlatformType.OSX || DeviceInfo.Platform == DeviceInfo.PlatformType.iOS)
            {
                //App need uniform buttons: round (not an oval) on iphone buttons is called Action and Switch mode
                if (Widget.width < _actionButton.Background.width)
                {
                    // E.g. a widget 50 wide with a 64-wide button makes the background 50 by 50.
                    int newVal = Widget.width;
                    _actionButton.Background.width = _actionButton.Background.height = newVal;
                }
            }
            base.WidgetOnChange();
        }

        /// <summary>
        /// Sets both the button's normal sprite and its background sprite. Video mode always shows
        /// the record sprite here, whatever the current video index is.
        /// </summary>
        private void SetActionButton()
        {
            string actionName;
            switch (CurrentMode)
            {
                case ActionMode.Photo:
                    actionName = _photo;
                    break;
                case ActionMode.Video:
                    actionName = _videoModes[0];
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            _actionButton.normalSprite = _actionButton.Background.spriteName = actionName;
        }

        private void SetNextActionMode()
        {
            // Ends and reports any recording while still in video mode, before the mode index
            // moves on.
            StopRecording();
            if (++_currentModeIndex >= _modes.Length)
                _currentModeIndex = 0;
            _actionSwitchButton.normalSprite = _modes[_currentModeIndex];
            SetActionButton();
        }

        /// <summary>
        /// With two entries the index alternates 0, 1, 0; only normalSprite changes, not the
        /// background's sprite name.
        /// </summary>
        private void SetNextVideoMode()
        {
            if (++_currentVideoModeIndex >= _videoModes.Length)
                _currentVideoModeIndex = 0;
            _actionButton.normalSprite = _videoModes[_currentVideoModeIndex];
        }
    }
}
