/*
 * Value type holding a rotation and a position, copied on assignment like any struct.
 */
using UnityEngine;

namespace Planet.Model.Network.Multiplayer
{
    public struct EnemyPosition
    {
        public Vector3 Rotation;
        public Vector3 Position;
    }
}
