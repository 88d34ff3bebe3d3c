/*
 * Ad overlay view: it reports clicks and changes of a dead-area rectangle, shows or hides a close
 * button at a screen position, and sets its background from an offset and direction.
 */
using System;
using Planet.Ads;
using Planet.Tools.Map;
using UnityEngine;
using Uniject;

namespace Planet.View.Shared.AdsTools
{
    public interface IAdsToolsView : ITestableComponent, IView
    {
        event Action Clicked;
        event Action<Rect> DeadAreaChanged;

        void HideCloseButton();
        void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection);
        void ShowCloseButton(Vector2i screenPosition);
    }

}
