// Stand-in for the Uniject fork: the MonoBehaviour that passes Unity's messages on to the
// TestableComponents living on its GameObject.
using System.Collections.Generic;
using UnityEngine;

namespace Uniject.Impl
{
    public class TestableComponentHost : MonoBehaviour
    {
        public readonly List<TestableComponent> Components = new List<TestableComponent>();

        // Copies are iterated, as a handler may add or destroy components.
        private void Update()
        {
            foreach (TestableComponent c in Components.ToArray())
                if (c.Enabled)
                    c.Update();
        }

        private void OnApplicationFocus(bool focusStatus)
        {
            foreach (TestableComponent c in Components.ToArray())
                c.OnApplicationFocus(focusStatus);
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            foreach (TestableComponent c in Components.ToArray())
                c.OnApplicationPause(pauseStatus);
        }

        private void OnApplicationQuit()
        {
            foreach (TestableComponent c in Components.ToArray())
                c.OnApplicationQuit();
        }

        private void OnDestroy()
        {
            foreach (TestableComponent c in Components.ToArray())
                c.OnDestroy();
        }
    }
}
