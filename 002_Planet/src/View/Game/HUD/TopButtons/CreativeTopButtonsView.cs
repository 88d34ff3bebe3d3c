/*
 * Creative top buttons: built from the same prefab as the survival variant, with Teleport added to
 * its ready flags.
 */
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class CreativeTopButtonsView : SurvivalTopButtonsView, ICreativeTopButtonsView
    {
        public CreativeTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
        }

        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                // Survival's Chat, Toggle, Store and Menu, plus Teleport.
                return ReadyFlags.Chat | ReadyFlags.Toggle | ReadyFlags.Teleport | ReadyFlags.Store | ReadyFlags.Menu;
            }
        }
    }
}
