/*
 * Shared base for on-screen message windows. Add returns an IOnScreenMessage, with or without a
 * color, and the window can be toggled or given a toggle state.
 */
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow
{
    internal interface IOnScreenMessagesWindowViewBase : ITestableComponent,
                                                         IHUDView
    {
        IOnScreenMessage Add( string message, Color color );

        IOnScreenMessage Add( string message );

        void Toggle();

        void SetToggleState();
    }
}
