/*
 * Awake instantiates the UI Root prefab and hides the navigation bar. Start builds the kernel and
 * resolves Application from it.
 */
using Ninject;
using UnityEngine;

namespace Planet
{
    public class InjectionRoot : MonoBehaviour
    {
        private void Awake()
        {
            Instantiate(Resources.Load("Prefabs/UI Root")).name = "UI Root";
            ImmersiveModeEnabler.HideNavigationBar(); 
        }

        public void Start()
        {
            ApplicationInjector.get().Get(typeof(Application));
        }
    }
}
