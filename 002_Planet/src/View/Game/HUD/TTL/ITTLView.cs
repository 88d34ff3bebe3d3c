/*
 * Releasable HUD view for chunk rent time. It shows a TTL string with a ChunkRentStatus and an
 * expired-chunks count, and it holds a drop-down of RentChunkButtonType items whose clicks and
 * open state are reported by events.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.TTL
{
    public interface ITTLView : IReleasable,
                                ITestableComponent,
                                IHUDView
    {
        event Action<RentChunkButtonType> DropDownItemClicked;
        event Action<bool> DropDownStateChange;
        ITransform DropDownTransform { get; }
        void SetDropDownListItems( List< IDropDownItem< RentChunkButtonType > > list, bool hideDropDown = false );
        void SetOffset( int offset );
        void UpdateHudColors( Color color );
        /// <summary>
        /// rentStatus is AvailableForRent when left out.
        /// </summary>
        void UpdateTTLInfo( string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent );
        void UpdateExpiredChunksIndicator( int expiredChunksCount );
    }
}
