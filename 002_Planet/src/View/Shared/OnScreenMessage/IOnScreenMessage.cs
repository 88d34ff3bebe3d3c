/*
 * Pooled on-screen text message with an id, long metadata, pivot, size and text. Initialize sets
 * text, color, width, line limit and parent, with an optional background and collider width;
 * SetAfter takes another message, Cache takes a callback with an int delay, and Clicked passes the
 * message itself.
 */
using System;
using Planet.View.Game.Shared;
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.OnScreenMessage
{
    public interface IOnScreenMessage : IRuntimeInstantiatedItem, IReleasable, IPoolable
    {
        event Action<IOnScreenMessage> Clicked;

        ITransform CachedTransform { get; }
        int Id { get; }
        long Metadata { get; set; }
        UIWidget.Pivot Pivot { get; set; }
        Vector2 Size { get; }
        string Text { get; set; }
        void Cache(Action<IOnScreenMessage> cacheChatMessage, int delay);
        void Initialize(string text, int id, bool isEnabled, Color color, UIWidget.Pivot pivot, int messageWith, int maxLines, ITransform parentTransform, bool withBackground = false, int collidersWidth = 0);
        void SetAfter(IOnScreenMessage onScreenMessage);
        void SetColliderWidth(float width);
        void SetScrollView(UIScrollView scrollView);
        /// <summary>
        /// Stops invocations the message has scheduled with a delay.
        /// </summary>
        void StopAllDelayedInvocations();
    }
}
