/*
 * Internal view that shows a message string and is initialized with an AnchorAdvanced anchor.
 */
using Assets.Scripts.Tools.NGUIExtensions;
using Uniject;

namespace Planet.View.Game.HUD.Notifications
{
    internal interface INotificationsView : ITestableComponent,
                                            IView
    {
        void Initialize( AnchorAdvanced anchorAdvanced );
        void Show( string message );
    }
}
