/*
 * Turns Unity's application focus, pause and quit callbacks into C# events that other services can
 * subscribe to. Each override raises its event before passing the call on to the TestableComponent
 * base.
 */
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.ApplicationEvents
{
    public class ApplicationEventsService : TestableComponent, IApplicationEventsService
    {
        public event Action<bool> ApplicationFocus;
        public event Action<bool> ApplicationPause;
        public event Action ApplicationQuit;

        public ApplicationEventsService([Specify("Scripts")] TestableGameObject obj) : base(obj)
        {
        }

        public override void OnApplicationFocus(bool focusStatus)
        {
            // The event is skipped when nobody has subscribed, because invoking a null delegate
            // would throw.
            if(ApplicationFocus != null)
            {
                ApplicationFocus(focusStatus);
            }
            base.OnApplicationFocus(focusStatus);
        }

        public override void OnApplicationQuit()
        {
            // Subscribers run before the base OnApplicationQuit, so they see the quit first.
            if (ApplicationQuit != null) ApplicationQuit();
            base.OnApplicationQuit();
        }

        public override void OnApplicationPause(bool pauseStatus)
        {
            if(ApplicationPause != null)
            {
                ApplicationPause(pauseStatus);
            }
            base.OnApplicationPause(pauseStatus);
        }

    }
}
