/*
 * Shows a damage sprite from the player position and direction and the enemy position.
 */
using UnityEngine;

namespace Planet.Controller.Game.Survival
{
    public interface IDamageSpriteController
    {
        void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos);
    }
}
