// Stand-in for the Uniject fork: the game's handle on a Unity GameObject.
namespace Uniject
{
    public abstract class TestableGameObject
    {
        public abstract ITransform Transform { get; }
        public abstract string name { get; set; }
        public abstract bool activeSelf { get; }
        public abstract bool destroyed { get; }
        public abstract void Destroy();
        public abstract void SetActive(bool active);
    }
}
