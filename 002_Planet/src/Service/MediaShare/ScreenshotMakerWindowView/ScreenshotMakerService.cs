/*
 * Captures a screenshot by running the maker component's coroutine, then reports the texture and
 * shows it in a screenshot window created on first use. When the window closes, its button,
 * message and texture are passed on through ScreenshotServiceClosed.
 */
using System;
using Planet.Controller;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Enums.View;
using Planet.Tools;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
    public class ScreenshotMakerService : global::Uniject.TestableComponent, IScreenshotMakerService
    {
        private readonly IViewControllerFactory _viewControllerFactory;
        /// <summary>
        /// Not assigned in this class, yet the constructor subscribes to it, so it must already be
        /// set when the constructor body runs.
        /// </summary>
        [Specify("")] private ScreenshotMaker _screenshotMaker;

        private IScreenshotWindowController _screenshotWindowController;

        public ScreenshotMakerService([Resource("Prefabs/View/Game/Windows/ScreenshotMaker", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj, IViewControllerFactory viewControllerFactory) : base(obj)
        {
            _viewControllerFactory = viewControllerFactory;
            _screenshotMaker.ScreenshotTaken += ScreenshotMakerOnScreenshotTaken;
        }

        public event Action<Texture2D> ScreenshotTaken;
        public event Action<WindowButtonType, string, Texture2D> ScreenshotServiceClosed;

        public IScreenshotWindowController ScreenshotWindowController
        {
            get
            {
                // Created on first access and reused afterwards.
                return _screenshotWindowController = _screenshotWindowController ?? _viewControllerFactory.CreateScreenshotWindowController();
            }
        }

        public void TakeScreenshot()
        {
            // The coroutine runs on the maker component, and the maker's ScreenshotTaken event
            // drives the rest.
            _screenshotMaker.StartCoroutine(_screenshotMaker.TakeScreenshot());
        }

        private void ScreenshotMakerOnScreenshotTaken(Texture2D texture)
        {
            Flurry.LogEvent("ScreenshotTaken");

            // Listeners hear of the capture before the window is shown.
            OnScreenshotTaken(texture);

            // Closed keeps only the last handler added, so one close raises the events once.
            ScreenshotWindowController.Closed += ScreenshotWindowControllerOnClosed;
            ScreenshotWindowController.Show(texture);
        }

        private void OnScreenshotTaken(Texture2D texture)
        {
            if (ScreenshotTaken != null)
                ScreenshotTaken(texture);
        }

        private void ScreenshotWindowControllerOnClosed(WindowButtonType windowButtonType, string message, Texture2D texture)
        {
            if (ScreenshotServiceClosed != null)
                ScreenshotServiceClosed(windowButtonType, message, texture);
        }
    }
}
