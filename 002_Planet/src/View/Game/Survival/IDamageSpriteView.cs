/*
 * Shows a damage sprite from the player position, the player direction and the enemy position.
 */
using UnityEngine;

namespace Planet.View.Game.Survival
{
    public interface IDamageSpriteView
    {
        void Show( Vector3 playerPos, float playerDir, Vector3 enemyPos );
    }
}
