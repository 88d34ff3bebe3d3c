/*
 * Survival top buttons, loaded from the top buttons prefab and anchored through the UI root
 * inheritor.
 */
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class SurvivalTopButtonsView : TopButtonsView, ISurvivalTopButtonsView
    {
        public SurvivalTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
        }

        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                // Four flags; the creative subclass overrides this to add Teleport.
                return ReadyFlags.Chat | ReadyFlags.Toggle | ReadyFlags.Store | ReadyFlags.Menu;
            }
        }
    }
}
