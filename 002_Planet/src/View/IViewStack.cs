using Planet.Controller;

namespace Planet.View
{
    /// <summary>
    /// Stack of open interactive views; the one on top is the active one.
    /// </summary>
    public interface IViewStack
    {
        /// <summary>
        /// Checks if the stack contains one or more views
        /// </summary>
        /// <returns>True if there are views in the stack; otherwise false</returns>
        bool Any();

        /// <summary>
        /// Destroys all views stored in the stack
        /// </summary>
        void Clear();

        /// <summary>
        /// Checks if the stack contains a reference to the provided view controller instance
        /// </summary>
        /// <param name="modalViewController">The view controller to check for</param>
        /// <returns></returns>
        bool Contains( IInteractableViewController modalViewController );

        /// <summary>
        /// Gets the number of view controllers stored in the stack
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets a reference to the view controller which is at the top of the stack without removing it
        /// </summary>
        /// <returns>The view controller from the top of the stack</returns>
        IInteractableViewController Peek();

        /// <summary>
        /// Extracts a reference to the view controller which is at the top of the stack and removes it from there
        /// </summary>
        /// <returns>The view controller from the top of the stack</returns>
        IInteractableViewController Pop();

        /// <summary>
        /// Pushes a reference of a given view controller to the top of the stack
        /// </summary>
        /// <param name="viewController">The view controller to push</param>
        void Push( IInteractableViewController viewController );

        /// <summary>
        /// Takes a controller out of the stack wherever it sits, not only from the top.
        /// </summary>
        void Remove( IInteractableViewController interactableViewController );
    }
}
