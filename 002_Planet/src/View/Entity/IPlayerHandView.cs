/*
 * Hand view that holds an ItemStack and plays or stops build, dig, eat and walk animations. It
 * shades itself with a light coefficient, reloads its skin, and reports animation moments such as
 * hitting the target block through events.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Item;
using UnityEngine;
using Uniject;

namespace Planet.View.Entity
{
    public interface IPlayerHandView : ITestableComponent
    {
        event Action AnimationHitTargetBlock;
        event Action AnimationEat;
        event Action AnimationWalk;

        bool IsWalk { get; }

        ItemStack ItemStack { get; set; }

        void BuildAnimation(bool once);

        void DigAnimation(bool once);

        void EatAnimation(bool once);

        void StopBuildAnimation();

        void StopDigAnimation();

        void StopEatAnimation();

        void StopAllAnimations();

        void WalkAnimation(bool state);

        void ChangeLightLevel(float shadeCoeff);

        void UpdateSkin();
    }
}
