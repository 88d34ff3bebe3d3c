/*
 * Releasable view of the top button row. It reports TopButtonsButtonType clicks and chat drop-down
 * selections, exposes dead areas, the chat button background and drop-down transforms, and takes a
 * HUD color and offset.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.TopButtons
{
    public interface ITopButtonsView : IReleasable,
                                       ITestableComponent,
                                       IView
    {
        UISprite ChatButtonsBackground { get; }
        event Action<bool> DropDownStateChange;
        ITransform DropDownTransform { get; }
        List< Rect > DeadAreas { get; }
        event Action< TopButtonsButtonType > ButtonClick;
        event Action<ChatButtonType> DropDownItemClicked;
        event Action Ready;
        /// <summary>
        /// Unlike the ITTLView version, this one has no hideDropDown flag.
        /// </summary>
        void SetDropDownListItems( List< IDropDownItem< ChatButtonType > > list );
        void SetOffset( int offset );
        void UpdateHudColors( Color color );
        Transform ToggleChatButtonsWidgetTransform { get; }
    }
}
