/*
 * Base for HUD widgets that measure themselves once. The widget's first onChange records its rect
 * as DeadArea and raises Ready, and by default it clears the widget's anchor so the widget stays
 * where it landed.
 */
using System;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD
{
	internal abstract class WidgetView : View, IHUDView
	{
		[Specify]
		private UIWidget _widget;

		private bool _dropWidgetsAnchor = true;

		protected WidgetView(TestableGameObject obj) : base(obj)
		{
			SetAnchorNull = true;
			_widget.onChange += WidgetOnChange;
		}

		public event Action Ready;

		protected bool DropWidgetsAnchor
		{
			get { return _dropWidgetsAnchor; }
			set { _dropWidgetsAnchor = value; }
		}

		public UIWidget Widget
		{
			get { return _widget; }
		}

		public Rect DeadArea { get; protected set; }

		protected virtual void OnReady()
		{
			if (Ready != null)
			{
				Ready();
			}
		}

		protected virtual void WidgetOnChange()
		{
			// Unsubscribes first, so later layout changes neither move DeadArea nor raise Ready
			// again.
			Widget.onChange -= WidgetOnChange;
			var rect = Widget.GetWidgetRect(1f);
			DeadArea = rect;
			OnReady();
			if (SetAnchorNull)
			{
				// A subclass can set SetAnchorNull to false to keep the anchor.
				Widget.SetAnchor((Transform)null);
			}
		}
		protected bool SetAnchorNull { get; set; }
	}
}
