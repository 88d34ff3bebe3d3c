// Stand-in for the Uniject fork: a plain class living on a TestableGameObject; its [Specify]
// members are filled in here, before the subclass constructor body runs.
using Uniject.Impl;

namespace Uniject
{
    public class TestableComponent : ITestableComponent
    {
        public TestableComponent(TestableGameObject obj)
        {
            Obj = obj;
            UnityEngine.GameObject go = ((UnityGameObject) obj).obj;
            Specifier.Inject(this, go);
            (go.GetComponent<TestableComponentHost>() ?? go.AddComponent<TestableComponentHost>()).Components.Add(this);
        }

        public TestableGameObject Obj { get; private set; }

        /// <summary>Update is forwarded only while this is set.</summary>
        public bool enabled { get; set; } = true;

        /// <summary>Also shows or hides the GameObject, as the game hides its pooled views with it.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Obj.SetActive(value); }
        }

        public virtual void Update() { }
        public virtual void OnApplicationFocus(bool focusStatus) { }
        public virtual void OnApplicationPause(bool pauseStatus) { }
        public virtual void OnApplicationQuit() { }
        public virtual void OnDestroy() { }
    }
}
