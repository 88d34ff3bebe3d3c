using System;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow
{
    /// <summary>
    /// Represents a GUI element showing a list of chat messages
    /// </summary>
    internal interface IChatMessagesWindowView : ITestableComponent,
                                                 IOnScreenMessagesWindowViewBase
    {
        /// <summary>
        /// Invokes when a message is being selected
        /// </summary>
        event Action<IOnScreenMessage> MessageClicked;
        
        /// <summary>
        /// The bool tells whether resizing is starting or ending.
        /// </summary>
        event Action<bool> Resizing;
        event Action ViewAreaShrunk;
        
        /// <summary>
        /// Adds a chat line tagged with the sender's id and name.
        /// </summary>
        void Add( long playerId, string playerName, string message );

        void Clear();

        /// <summary>
        /// Sets the message and line limits and the sizes; call it before any Add.
        /// </summary>
        void Initialize(int width, Vector2 collidersSize,int maxMessagesCount, int maxLinesCount, Vector2 maxSize, int maxVisibleSize, Transform bottomParent, UISprite parent);
        
        void ResetSize();

        /// <summary>
        /// val is the scroll amount to apply to the message list.
        /// </summary>
        void Scroll( float val );

        void SetOffset();
    }
}
