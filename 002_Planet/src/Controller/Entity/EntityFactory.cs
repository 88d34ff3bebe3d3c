/*
 * Creates enemy views, player controllers and droppable item views by resolving each interface
 * from the Ninject kernel, which supplies their dependencies from its bindings.
 */
using Ninject;
using Planet.Controller.Inventory;
using Planet.View.Entity;
using Uniject;

namespace Planet.Controller.Entity
{
	public class EntityFactory : IEntityFactory
	{
		private readonly IKernel _kernel;

		public EntityFactory(IKernel kernel)
		{
			_kernel = kernel;
		}

		public IEnemyView CreateEnemy()
		{
			return _kernel.Get<IEnemyView>();
		}
		public IPlayerController CreatePlayer()
		{
			return _kernel.Get<IPlayerController>();
		}
		public IDroppableItemView CreateDroppableItem()
		{
			return _kernel.Get<IDroppableItemView>();
		}
	}
}
