/*
 * Public methods that each raise a matching event, such as HitTargetBlock from OnHitTargetBlock,
 * when it has subscribers. As a MonoBehaviour, animation events on its GameObject can call these
 * methods by name.
 */
using System;
using UnityEngine;

namespace Planet.Tools
{
    public class AnimationEventHandler : MonoBehaviour
    {
        public event Action HitTargetBlock;
        public event Action Eat;
        public event Action Walk;

        public void OnHitTargetBlock()
        {
            if (HitTargetBlock != null) HitTargetBlock();
        }

        public void OnEat()
        {
            if (Eat != null) Eat();
        }

        public void OnWalk()
        {
            if(Walk != null) Walk();
        }
    }
}
