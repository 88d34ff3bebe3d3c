/*
 * Releasable blocking collider that can be shown and closed.
 */
using Uniject.Interface;

namespace Planet.View.Shared.BlockingCollider
{
    public interface IBlockingCollider : IReleasable
    {
        void Show();
        void Close();
    }
}
