/*
 * Debug view whose Update takes five counts: tasks, runAlways, high, normal and belowNormal.
 */
using Uniject;

namespace Planet.View.Game.DebugPanelView
{
    public interface IDebugPanelView : ITestableComponent,
                                       IView
    {
        void Update( int tasksCount, int runAlways, int high, int normal, int belowNormal );
    }
}
