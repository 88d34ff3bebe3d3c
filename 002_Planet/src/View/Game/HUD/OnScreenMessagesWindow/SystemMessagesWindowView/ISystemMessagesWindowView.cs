/*
 * Message window set up with message and line limits, a display time in seconds and a UIWidget
 * pivot, plus a vertical offset.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView
{
    internal interface ISystemMessagesWindowView : ITestableComponent,
                                                   IOnScreenMessagesWindowViewBase
    {
        void Initialize( int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot );
        void SetVerticalOffset( int verticalOffset );
    }
}
