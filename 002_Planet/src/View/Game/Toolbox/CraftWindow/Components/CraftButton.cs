/*
 * Shows one recipe entry of the craft window: a clickable background holding a table of up to four
 * small ingredient buttons with count labels. Initialize must come before Scale is set, because
 * the setter sizes and arranges those buttons. Setting Scale chooses between one row of enlarged
 * buttons and a two-column grid. SetRecipe fills the buttons from a list of view models.
 */
using System;
using System.Collections.Generic;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
	public class CraftButton : TestableComponent
	{
		public const int ToolButtonCount = 4;

		public const float ToolButtonScale = 0.67f;

		[Specify]
		private UISprite _background;

		[Specify("Items")]
		private UITablePositioned _table;

		[Specify]
		private BoxCollider _collider;

		private IToolButton[] _toolButtons;

		public CraftButton(TestableGameObject obj)
			: base(obj)
		{
			// Clicks on the background are raised as Clicked.
			UIEventListener.Get(Background.gameObject).onClick += go => OnClick();
		}

		public event Action Clicked;

		public UISprite Background
		{
			get { return _background; }
		}

		public BoxCollider Collider
		{
			get
			{
				return _collider;
			}
		}
			
		/// <summary>
		/// Treats the local position as the top-left corner, so the bottom edge is Scale.y below
		/// it.
		/// </summary>
		public Vector2 BottomLeftCorner
		{
			get
			{
				return new Vector2(
					Obj.Transform.LocalPosition.x,
					Obj.Transform.LocalPosition.y - Scale.y);
			}
		}

		public Vector2 Scale
		{
			get
			{
				return Background.GetVector2Scale();
			}
			set
			{
				Background.SetVector2Scale(value);
				// Works out the width per button: the total width, minus the table inset on both
				// sides and the padding around three gaps, split across the buttons. The result is
				// divided by the button's local scale to get an unscaled size. Example: value.x
				// 200, table x 10, padding.x 4 and 4 buttons give (200 - 20 - 24) / 4 = 39, and 39
				// / 0.67 ≈ 58.2.
				var width = (value.x - _table.transform.localPosition.x*2 - 3*(_table.padding.x * 2))/
				            _toolButtons.Length;

				width /= _toolButtons[0].Obj.Transform.LocalScale.x;
				var toolButtonScale = _toolButtons[0].Scale;

				// If that width is larger than the current button size, the buttons grow to fill
				// one row and the table is centred vertically. Otherwise they keep their size in a
				// two-column grid centred in the background.
				if (width > toolButtonScale.x)
				{
					_table.columns = 0;
					for (var i = 0; i < _toolButtons.Length; i++)
					{
						_toolButtons[i].Scale = new Vector2(width, width);
					}

					var tablePosition = _table.transform.localPosition;
					tablePosition.y = -(value.y*0.5f - _table.padding.y - width*0.5f);
					_table.transform.localPosition = tablePosition;
				}
				else
				{
					_table.columns = 2;
					_table.transform.localPosition =
						new Vector2(
							(value.x - ((_toolButtons.Length/_table.columns)*toolButtonScale.x +
							((_toolButtons.Length - 1)*_table.padding.x)))*0.5f,
							-(value.y - (_table.columns*(_table.padding.y + toolButtonScale.y)))*0.5f);
				}
			}
		}

		public ITransform Table
		{
			// Returns a new wrapper on every call.
			get { return new UnityTransform(_table.gameObject); }
		}
		
		public Vector2 TopRightCorner
		{
			get
			{
				return new Vector2(
					Obj.Transform.LocalPosition.x + Scale.x,
					Obj.Transform.LocalPosition.y);
			}
		}

		private void OnClick()
		{
			OnClicked();
		}

		public void Clear()
		{
			foreach (var toolButton in _toolButtons)
			{
				toolButton.Clear();
			}
		}

		public void Initialize(IToolButton[] buttons)
		{
			// Fewer than ToolButtonCount buttons only logs an error; the array is still used as
			// given.
			if (buttons.Length < ToolButtonCount)
			{
				Logger.LogError(Logger.LogComponents.GUI,
					"Amount of provided elements is less than required");
			}

			_toolButtons = buttons;

			foreach (var toolButton in _toolButtons)
			{
				toolButton.Obj.Transform.Parent = Table;
				toolButton.SetLocalScale(ToolButtonScale);
			}
		}

		public void Reposition()
		{
			_table.Reposition();
			foreach (var toolButton in _toolButtons)
			{
				toolButton.DisableBackground();
			}
		}

		public void SetRecipe(IList<ICraftButtonViewModel> model)
		{
			for (var i = 0; i < _toolButtons.Length; i++)
			{
				if (i < model.Count)
				{
					var itemStack = model[i].ItemStack;
					var toolButton = _toolButtons[i];

					var count = model[i].Count;
					toolButton.Reinitialize(itemStack, (byte) count, 1);
					// Counts above 99 show as "99+", and the label reads count over stack size, so
					// a count of 150 with a stack size of 64 reads "99+/64".
					var countStr = count > 99 ? "99+" : count.ToString();
					toolButton.SetCount(string.Format("{0}/{1}", countStr, itemStack.StackSize));
				}
				else
				{
					// Buttons beyond the length of the model are cleared, and model entries beyond
					// the button count are ignored.
					_toolButtons[i].Clear();
				}
			}
		}

		private void OnClicked()
		{
			var handler = Clicked;
			if (handler != null) handler();
		}
	}
}
