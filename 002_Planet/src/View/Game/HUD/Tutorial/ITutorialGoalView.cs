/*
 * Releasable view that shows either a tutorial goal's description string or its completion.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.HUD.Tutorial
{
    public interface ITutorialGoalView : IReleasable,
                                         ITestableComponent,
                                         IView
    {
        void ShowGoalComplete();

        void ShowGoalDescription( string description );
    }
}
