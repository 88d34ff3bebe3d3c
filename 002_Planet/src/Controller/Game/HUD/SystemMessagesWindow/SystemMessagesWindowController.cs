/*
 * Shows system messages in an on-screen window through its view. Typed messages are mapped to a
 * colour first: white for messages, yellow for warnings and red for errors. Only warnings also
 * play the warning sound. Initialize and SetVerticalOffset are passed straight to the view.
 */
using System;
using Planet.Controller.Audio;
using Planet.Enums;
using Planet.View;
using Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView;
using UnityEngine;

namespace Planet.Controller.Game.HUD.SystemMessagesWindow
{
	internal class SystemMessagesWindowController : ViewController, ISystemMessagesWindowController
	{
		private readonly ISystemMessagesWindowView _view;
	    private readonly IAudioController _audioController;

	    public SystemMessagesWindowController(IViewStack viewStack, ISystemMessagesWindowView view, IAudioController audioController)
			: base(viewStack)
		{
			_view = view;
		    _audioController = audioController;
		}

		public override IView View { get { return _view; } }

        public void Add(string message, SystemMessagesType messagesType)
        {
            // Locking on the view object makes typed Add calls from different threads run one at a
            // time, including the colour choice, the sound and the view call.
            lock (_view)
            {
                Color messageColor;
                switch (messagesType)
                {
                    case SystemMessagesType.Message:
                        messageColor = Color.white;
                        break;
                    case SystemMessagesType.Warning:
                        messageColor = Color.yellow;
                        // Warnings are the only type that plays a sound; errors are shown in red
                        // silently.
                        _audioController.PlayWarning();
                        break;
                    case SystemMessagesType.Error:
                        messageColor = Color.red;
                        break;
                    default:
                        // An enum value outside the three cases throws before anything is added or
                        // played.
                        throw new ArgumentOutOfRangeException("messagesType", messagesType, null);
                }
                Add(message, messageColor);
            }
        }

	    public void Add(string message, Color color)
	    {
            _view.Add(message, color);
	    }

	    public void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot)
		{
			_view.Initialize(maxMessagesCount, maxLinesCount, showTimeInSecs, pivot);
		}

		public void SetVerticalOffset(int verticalOffset)
		{
			_view.SetVerticalOffset(verticalOffset);
		}
	}
}
