/*
 * Repeats the transform helpers for ITestableComponent, reaching each transform through
 * component.Obj.Transform instead of Unity's own Transform. All setters end in the Vector3
 * SetLocalPosition or the LocalScale property. SetAfter lines a component up against another along
 * one axis. SetParentTransform reparents it to a GameObject and resets its local scale and
 * position.
 */
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Tools.Extensions
{
    static class TestableComponentExtensions
    {
        public static Vector3 GetLocalPosition(this ITestableComponent component)
        {
            return component.Obj.Transform.LocalPosition;
        }

        public static Vector3 GetPosition(this ITestableComponent component)
        {
            return component.Obj.Transform.Position;
        }

        public static void SetLocalPosition(this ITestableComponent component, float x, float y)
        {
            // The two-argument Vector3 sets z to 0.
            SetLocalPosition(component, new Vector3(x, y));
        }

        public static void SetLocalPosition(this ITestableComponent component, float x)
        {
            // Keeps the current y; z becomes 0.
            SetLocalPosition(component,
                new Vector3(x,
                    component.GetLocalPosition().y));
        }

        public static void SetLocalPosition(this ITestableComponent component, Vector3 position)
        {
            component.Obj.Transform.LocalPosition = position;
        }

        public static void SetPosition(this ITestableComponent component, Vector3 position)
        {
            component.Obj.Transform.Position = position;
        }

        public static void SetLocalScale(this ITestableComponent component, Vector3 localScale)
        {
            component.Obj.Transform.LocalScale = localScale;
        }

        public static void SetLocalScale(this ITestableComponent component, float localScale)
        {
            component.Obj.Transform.LocalScale = Vector3.one*localScale;
        }

        public static Vector3 GetLocalScale(this ITestableComponent component)
        {
            return component.Obj.Transform.LocalScale;
        }

        public static void SetAfter(this ITestableComponent component, SetAfterDirection direction, ITestableComponent lastItem, float offset)
        {
            // Starts from the component's own position, so only the axis picked by direction
            // changes and the other coordinates stay as they were.
            var localPosition = component.GetLocalPosition();
            var localPositionY = lastItem.GetLocalPosition().y;
            var localPositionX = lastItem.GetLocalPosition().x;
            switch (direction)
            {
                case SetAfterDirection.Bottom:
                    // Example: lastItem at y=100 with Bottom and offset 30 puts this component at
                    // y=70 and leaves x unchanged.
                    localPosition.y = localPositionY - offset;
                    break;
                case SetAfterDirection.Top:
                    localPosition.y = localPositionY + offset;
                    break;
                case SetAfterDirection.Left:
                    localPosition.x = localPositionX - offset;
                    break;
                case SetAfterDirection.Right:
                    localPosition.x = localPositionX + offset;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("direction");
            }
            component.SetLocalPosition(localPosition);
        }

        public static void SetParentTransform(this ITestableComponent component, GameObject parent)
        {
            // The GameObject is wrapped in a new UnityTransform before it becomes the parent.
            component.Obj.Transform.Parent = new UnityTransform(parent);
            // Scale and position are reset after the parent is set, so the values are relative to
            // the new parent: identity scale at its origin.
            component.SetLocalScale(1);
            component.SetLocalPosition(Vector3.zero);
        }
    }
}
