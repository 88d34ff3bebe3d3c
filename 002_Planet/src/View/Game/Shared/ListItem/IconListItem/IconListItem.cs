/*
 * Adds an icon sprite to the base list item, loaded from its own prefab, and lets callers change
 * which sprite the icon shows by name.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Shared.ListItem.IconListItem
{
	using Planet.Enums.View;

	internal class IconListItem : ListItem, IIconListItem
	{
		[Specify("Icon")] private UISprite _icon;
		
		public IconListItem([Resource("Prefabs/View/Shared/IconListItem")] TestableGameObject obj, [Resource("Fonts/TTF/Arial")]Font unityFont, [Resource("Fonts/MolotFont")]UIFont nguiFont) : base(obj, unityFont, nguiFont)
		{
		}

		public void SetIconSpriteName(string value)
		{
			_icon.spriteName = value;
		}
	}
}
