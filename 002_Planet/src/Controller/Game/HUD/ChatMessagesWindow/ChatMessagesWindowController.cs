/*
 * Bridges the HUD and a chat window view by forwarding the owner's calls to the view and
 * re-raising the view's click, resize and shrink events as its own. The constructor wires the
 * view's events once. Add and ClearChat lock on the view object so the two never run at the same
 * time. A clicked message becomes a player id, taken from the message metadata, and a name, taken
 * from the message text.
 */
using Planet.View;
using Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;

namespace Planet.Controller.Game.HUD.ChatMessagesWindow
{
    internal class ChatMessagesWindowController : WidgetController, IChatMessagesWindowController
    {
        /// <summary>
        /// Fixed limits that this controller supplies to the view. Initialize passes MaxLinesCount
        /// and MaxInstantiatedChatMessagesCount, and SingleMessageMaxSize caps the collider height.
        /// </summary>
        private const int MaxLinesCount = 1;
        private const int MaxMessagesCount = 8;
        private const int MaxInstantiatedChatMessagesCount = 64;
        private const int SingleMessageMaxSize = 144;
        private readonly IChatMessagesWindowView _view;
        
        public override IView View { get { return _view; } }
        public event System.Action DeadAreaChanged;
        public event System.Action<long, string> MessageClicked;
        public event System.Action<bool> Resizing;
        public event System.Action ViewAreaShrunk;

        public ChatMessagesWindowController(IViewStack viewStack, IChatMessagesWindowView view)
            : base(viewStack, view)
        {
            _view = view;
            _view.MessageClicked += ViewOnMessageClicked;
            _view.Resizing += ViewOnResizing;
            _view.ViewAreaShrunk += ViewOnViewAreaShrunk;
        }
        
        public void SetOffset()
        {
            _view.SetOffset();
        }

        public void SetToggleState()
        {
            _view.SetToggleState();
        }
        
        public void Add (long playerId, string name, string message)
        {
            // Adds are serialized on the view object, so callers on other threads never interleave
            // inside the view's Add; clearing takes the same lock.
            lock(_view)
                _view.Add (playerId, name, message);
        }
        
        public void ClearChat ()
        {
            lock(_view)
                _view.Clear ();
        }

        public void Initialize(int width, int colliderWidth, Vector2 maxSize, int maxVisibleSize, Transform bottomParent, UISprite parent)
        {
            // Collider height is the smaller of maxVisibleSize and 144, so 200 gives 144 and 100
            // gives 100.
            var colliderSize = new Vector2(colliderWidth, Mathf.Min(maxVisibleSize, SingleMessageMaxSize));
            _view.Initialize(width, colliderSize, MaxInstantiatedChatMessagesCount, MaxLinesCount, maxSize, maxVisibleSize, bottomParent, parent);
        }

        public override void ShowView()
        {
            // The size is reset before the base shows the view, so the window always appears at
            // its default size.
            ResetSize();
            base.ShowView();
        }

        public void ResetSize()
        {
            _view.ResetSize();
        }
        
        /// <summary>
        /// The view flips its own visibility, and the return value is the state after that flip:
        /// true means the window is now shown.
        /// </summary>
        public bool Toggle() {                 
            _view.Toggle ();
            return View.IsShown;        
        }

        protected virtual void OnMessageClicked(long playerId, string nickname)
        {
            var handler = MessageClicked;
            if (handler != null) handler(playerId, nickname);
        }

        protected virtual void OnResizing(bool state)
        {
            var handler = Resizing;
            if (handler != null) handler(state);
        }

        protected virtual void OnViewAreaShrunk()
        {
            var handler = ViewAreaShrunk;
            if (handler != null) handler();
        }
        
        private void ViewOnMessageClicked(IOnScreenMessage onScreenMessage)
        {
            // The player name is the text before the first '>', so "Bob> hi" gives "Bob". Text
            // with no '>' is returned whole.
            var playerName = onScreenMessage.Text.Split('>')[0];
            OnMessageClicked(onScreenMessage.Metadata, playerName);
        }

        private void ViewOnResizing(bool state)
        {
            OnResizing(state);
        }

        private void ViewOnViewAreaShrunk()
        {
            OnViewAreaShrunk();
        }
    }
}
