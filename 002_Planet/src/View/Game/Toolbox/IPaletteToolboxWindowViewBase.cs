/*
 * Base for toolbox windows that report tool button clicks and long presses.
 */
using System;
using Planet.View.Shared.ToolButton;
using Uniject;

namespace Planet.View.Game.Toolbox
{
    public interface IPaletteToolboxWindowViewBase : ITestableComponent,
                                                     IToolboxViewBase
    {
        event Action< IToolButton > ToolButtonClicked;
        event Action< IToolButton > ToolButtonLongPressed;
    }
}
