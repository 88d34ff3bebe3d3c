/*
 * Finds an enemy at a screen position, lists droppable items near the player, and picks up a drop
 * by id.
 */
using System.Collections.Generic;
using Planet.Model.Entity;
using UnityEngine;

namespace Planet.Controller.Game
{
	public interface IEntityInteractionService
	{
		IEnemy FindEntityInteraction(Vector2 fingerPosition);
		List<IEntity> GetDroppableItemEntitiesNearPlayer();
		void PickUpDropItem(long id, long sourcePlayerId);
	}
}
