/*
 * Base class for views. The constructor prepares the hierarchy, Initialize subscribes to
 * localization changes and fills in the text, and OnDestroy unsubscribes and raises Destroyed.
 * Show and Close toggle the object and raise StateChanged with the new state.
 */
using System;
using Ninject;
using Planet.Service.Localization;
using Planet.Tools.Extensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Object = UnityEngine.Object;

namespace Planet.View
{
    /// <summary>
    /// Base view. Views start inactive at unit scale with fonts swapped, and the kernel runs
    /// Initialize (IInitializable) after injection, because it uses LocalizationService.
    /// </summary>
    public abstract class View : TestableComponent,
        IView, IInitializable
    {
        protected View(TestableGameObject obj)
            : base(obj)
        {
            // Works on the Unity transform directly, so Obj must be backed by a UnityGameObject or
            // this cast throws.
            var viewTransform = ((UnityGameObject) Obj).obj.transform;
            viewTransform.ChangeLabelFont();
            viewTransform.localScale = Vector3.one;
            Obj.SetActive(false);
        }

        public event Action Destroyed;

        [Inject]
        public ILocalizationService LocalizationService { get; set; }

        public virtual void Initialize()
        {
            LocalizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
            // Text is filled here once and again on each localization change; subclasses override
            // UpdateLocalization to set their labels.
            UpdateLocalization();
        }

        public event Action<bool> StateChanged;

        public override void OnDestroy()
        {
            LocalizationService.LocalizationChanged -= LocalizationServiceOnLocalizationChanged;
            OnDestroyed();
            base.OnDestroy();
        }

        protected void OnDestroyed()
        {
            if (Destroyed != null)
            {
                Destroyed();
            }
        }

        /// <summary>
        /// Reflects the object's own active flag, which Show and Close set.
        /// </summary>
        public bool IsShown
        {
            get { return Obj.activeSelf; }
        }

        public virtual void Close()
        {
            Obj.SetActive(false);
            OnStateChanged(false);
        }

        public virtual void Show()
        {
            Obj.SetActive(true);
            OnStateChanged(true);
        }

        public virtual void Show(int zIndex)
        {
            Show();
            // Adds zIndex*100 to the depth of every widget below, inactive ones included; zIndex 2
            // adds 200. Repeated calls add again.
            AdjustDepth(zIndex*100);
        }

        private void LocalizationServiceOnLocalizationChanged()
        {
            UpdateLocalization();
        }

        protected void AdjustDepth(int adjustment)
        {
            // true includes inactive children, so hidden widgets keep their relative depth too.
            var widgets = ((UnityGameObject) Obj).obj.gameObject.GetComponentsInChildren<UIWidget>(true);
            for (var i = 0; i < widgets.Length; i++)
            {
                var widget = widgets[i];
                widget.depth += adjustment;
            }
        }

        protected virtual void OnStateChanged(bool obj)
        {
            var handler = StateChanged;
            if (handler != null) handler(obj);
        }

        protected virtual void UpdateLocalization()
        {
        }
    }
}
