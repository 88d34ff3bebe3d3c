/*
 * A background sprite with a text label; its size, text and position are set through this
 * component.
 */
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
	public class CraftDescriptionSection : TestableComponent
	{
		[Specify]
		private UISprite _background;

		[Specify("Label")]
		private UILabel _textLabel;

		public CraftDescriptionSection(TestableGameObject obj)
			: base(obj)
		{
		}

		public Vector2 Scale
		{
			get { return _background.GetVector2Scale(); }
			set { _background.SetVector2Scale(value); }
		}

		public string Text
		{
			get { return _textLabel.text; }
			set { _textLabel.text = value; }
		}

		/// <summary>
		/// Sets the background scale first, then the local position.
		/// </summary>
		public void Initialize(Vector2 scale, Vector3 position)
		{
			Scale = scale;
			this.SetLocalPosition(position);
		}
	}
}
