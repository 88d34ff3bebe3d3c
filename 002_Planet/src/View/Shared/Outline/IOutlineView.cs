/*
 * Pooled, releasable outline view attached to a transform through SetAnchor.
 */
using Planet.Tools.Pool;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Outline
{
    public interface IOutlineView : IReleasable, ITestableComponent, IPoolable
    {
        void SetAnchor(ITransform transform);
    }
}
