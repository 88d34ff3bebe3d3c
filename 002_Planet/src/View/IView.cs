using System;
using Uniject;

namespace Planet.View
{
    /// <summary>
    /// Base contract for views backed by a GameObject that can be shown, hidden and destroyed.
    /// </summary>
    public interface IView : ITestableComponent
    {
        bool IsShown { get; }

        /// <summary>
        /// Fires when the GameObject is destroyed.
        /// It could be used to signal to related controllers that the View is not
        /// going to exist anymore and, thus,  they probably should free their's internal resources
        /// and unsubscribe from the View's events
        /// </summary>
        event Action Destroyed;

        /// <summary>
        /// Fires when the GameObject has been shown or hidden
        /// </summary>
        event Action<bool> StateChanged;

        /// <summary>
        /// Causes the GameObject to be deactivated and
        /// it could be reused by calling the Show() method
        /// </summary>
        void Close();

        /// <summary>
        /// Activates the GameObject
        /// </summary>
        void Show();

        /// <summary>
        /// Activates the GameObject and sets a custom zIndex
        /// </summary>
        /// <param name="zIndex"></param>
        void Show( int zIndex );
    }
}
