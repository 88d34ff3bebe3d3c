/*
 * Base HUD view with a Ready event, a dead-area rectangle and its UIWidget.
 */
using System;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HUD
{
    public interface IHUDView : ITestableComponent,
                                IView
    {
        event Action Ready;
        Rect DeadArea { get; }
        UIWidget Widget { get; }
    }
}
