/*
 * Holds open interactable view controllers in stack order, over a list whose end is the top. Peek
 * and Pop return null when the stack is empty instead of failing. Remove can take a controller out
 * from any position, and Clear hides each controller before emptying the stack.
 */
using System.Collections;
using System.Collections.Generic;
using Planet.Controller;

namespace Planet.View
{
    public class ViewStack : IViewStack
    {
        protected readonly ListStack<IInteractableViewController> Stack = new ListStack<IInteractableViewController>();

        public bool Any()
        {
            return Stack.Count > 0;
        }

        public void Clear()
        {
            // Hides from a copy, so a Hide that changes the stack does not disturb the loop;
            // controllers are hidden from bottom to top.
            var array = new IInteractableViewController[Stack.Count];
            Stack.CopyTo(array);

            foreach (var interactableViewController in array)
            {
                interactableViewController.Hide();
            }
            Stack.Clear();
        }

        public bool Contains(IInteractableViewController modalViewController)
        {
            return Stack.Contains(modalViewController);
        }

        public int Count
        {
            get { return Stack.Count; }
        }

        public IInteractableViewController Peek()
        {
            return Stack.Count == 0 ? null : Stack.Peek();
        }

        public IInteractableViewController Pop()
        {
            return Stack.Count == 0 ? null : Stack.Pop();
        }

        public virtual void Push(IInteractableViewController viewController)
        {
            Stack.Push(viewController);
        }

        public void Remove(IInteractableViewController interactableViewController)
        {
            Stack.Remove(interactableViewController);
        }

        /// <summary>
        /// List-backed stack: Push appends, Peek and Pop use the last element, and enumeration runs
        /// from bottom to top.
        /// </summary>
        protected class ListStack<T> : IEnumerable<T>
        {
            private readonly List<T> _items = new List<T>();

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public int Count
            {
                get { return _items.Count; }
            }

            public IEnumerator<T> GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            public void Clear()
            {
                _items.Clear();
            }

            public bool Contains(T item)
            {
                return _items.Contains(item);
            }

            public void CopyTo(T[] array, int index)
            {
                _items.CopyTo(array, index);
            }

            public void CopyTo(T[] array)
            {
                _items.CopyTo(array);
            }

            /// <summary>
            /// Throws on an empty list, so ViewStack checks Count first.
            /// </summary>
            public T Peek()
            {
                var index = _items.Count - 1;
                return _items[index];
            }

            public T Pop()
            {
                if (_items.Count > 0)
                {
                    var index = _items.Count - 1;
                    var result = _items[index];
                    _items.RemoveAt(index);
                    return result;
                }
                // An empty stack gives default(T), which is null for reference types.
                return default(T);
            }

            public void Push(T item)
            {
                _items.Add(item);
            }

            public void Remove(T item)
            {
                // Removes the first occurrence, the one nearest the bottom, if there is one.
                _items.Remove(item);
            }
        }
    }
}
