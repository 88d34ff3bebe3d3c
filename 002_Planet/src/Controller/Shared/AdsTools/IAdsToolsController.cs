/*
 * Ad tools view contract: a dead-area Rect with a DeadAreaChanged event, a Clicked event, showing
 * and hiding the close button, and a background offset setter.
 */
namespace Planet.Controller.Shared.AdsTools
{
    using System;
    using Planet.Ads;
    using Planet.Tools.Map;
    using UnityEngine;

    public interface IAdsToolsController : IViewController
    {
        event Action Clicked;

        event Action DeadAreaChanged;

        Rect DeadArea { get; }

        void HideCloseButton();

        /// <summary>
        /// offsetDirection defaults to AdsManager.OffsetDirection.None.
        /// </summary>
        void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.None);

        void ShowCloseButton(Vector2i screenPosition);
    }
}
