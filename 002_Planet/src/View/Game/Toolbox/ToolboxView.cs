/*
 * The toolbox root view, created from its prefab and made active as soon as it is constructed.
 */
using Uniject;
namespace Planet.View.Game.Toolbox
{
    class ToolboxView : View, IToolboxView
    {
        public ToolboxView([Resource("Prefabs/View/Game/Toolbox/Toolbox", ScenePath = "UI Root/Game")] TestableGameObject obj)
            : base(obj)
        {
            obj.SetActive(true);
        }
    }
}
