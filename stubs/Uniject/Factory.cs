// Stand-in for the Uniject fork: IFactory<T> through the kernel (bound for every T by LateBoundModule).
using System.Collections.Generic;
using Ninject;
using Uniject.Interface;

namespace Uniject
{
    public class Factory<T> : IFactory<T>
    {
        protected readonly IKernel kernel;

        public Factory(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public virtual T Create()
        {
            return kernel.Get<T>();
        }

        /// <summary>Resolves the binding Named(name).</summary>
        public virtual T Create(string name)
        {
            return kernel.Get<T>(name);
        }

        /// <summary>
        /// Releases what an IReleasable hands back (depth first), then the item itself, so a scoped
        /// binding builds a fresh instance on the next Create.
        /// </summary>
        public virtual void Release(T item)
        {
            ReleaseAll(item);
        }

        private void ReleaseAll(object item)
        {
            IReleasable releasable = item as IReleasable;
            IList<IReleasable> owned = releasable != null ? releasable.Release() : null;
            if (owned != null)
                foreach (IReleasable r in owned)
                    if (r != null)
                        ReleaseAll(r);
            kernel.Release(item);
        }
    }
}
