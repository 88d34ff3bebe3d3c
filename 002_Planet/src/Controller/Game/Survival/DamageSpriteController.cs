/*
 * Passes each damage indication, made up of the player's position, the player's facing and the
 * enemy's position, straight to the damage sprite view; it keeps no state of its own.
 */
#region using

using Planet.View.Game.Survival;
using UnityEngine;

#endregion

namespace Planet.Controller.Game.Survival
{
    public class DamageSpriteController : IDamageSpriteController
    {
        private readonly IDamageSpriteView _damageSpriteView;

        public DamageSpriteController(IDamageSpriteView damageSpriteView)
        {
            _damageSpriteView = damageSpriteView;
        }

        public void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos)
        {
            _damageSpriteView.Show(playerPos, playerDir, enemyPos);
        }
    }
}
