/*
 * Creates enemy views, player controllers and droppable item views on request.
 */
using Planet.View.Entity;

namespace Planet.Controller.Entity
{
	public interface IEntityFactory
	{
		IEnemyView CreateEnemy();

		IPlayerController CreatePlayer();

		IDroppableItemView CreateDroppableItem();
	}
}
