/*
 * Callbacks for an object that is taken from a pool or put back into it.
 */
namespace Planet.Tools.Pool
{
    public interface IPoolable
    {
        void OnGetFromPool();

        void OnPutToPool();
    }
}
