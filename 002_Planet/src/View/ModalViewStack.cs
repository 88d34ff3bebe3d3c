/*
 * Keeps a stack of view controllers. Pushing a controller that is already present moves it to the
 * top instead of adding a second entry.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Controller;

namespace Planet.View
{
    internal class ModalViewStack : ViewStack, IModalViewStack
    {
        #region Public Methods and Operators
        public override void Push(IInteractableViewController viewController)
        {
            if (Stack.Contains(viewController))
            {
                // Rebuilding from the reversed sequence keeps the other controllers in their
                // previous order.
                var list = new List<IInteractableViewController>(Stack.Reverse());
                list.Remove(viewController);
                Stack.Clear();
                foreach (IInteractableViewController controller in list)
                {
                    Stack.Push(controller);
                }
            }
            base.Push(viewController);
        }

        #endregion
    }
}
