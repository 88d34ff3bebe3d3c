/*
 * Wraps the renderer of one armor piece in the player preview and chooses its look by shifting the
 * texture offset.
 */
using System;
using Planet.Model.Map.Item.Data;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.ArmorWindow.Components
{
	public class ArmorModel : TestableComponent
	{
		[Specify] private Renderer _renderer;

		public ArmorModel(TestableGameObject obj) : base(obj)
		{
			// Assigns a fresh copy of the material, so offset and color changes affect only this
			// piece.
			_renderer.material = new Material(_renderer.material); 
		}

		public void SetMaterial(ArmorMaterial.ArmorMaterialType type)
		{
			// Each material shifts the texture by half its width, half its height or both, picking
			// one of four regions. Any other value throws ArgumentOutOfRangeException.
			switch (type)
			{
				case ArmorMaterial.ArmorMaterialType.Leather:
					_renderer.material.mainTextureOffset = new Vector2(0, 0);
					break;
				case ArmorMaterial.ArmorMaterialType.Iron:
					_renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
					break;
				case ArmorMaterial.ArmorMaterialType.Gold:
					_renderer.material.mainTextureOffset = new Vector2(0, 0.5f);
					break;
				case ArmorMaterial.ArmorMaterialType.Diamond:
					_renderer.material.mainTextureOffset = new Vector2(0.5f, 0.5f);
					break;
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		public void SetColor(Color color)
		{
			_renderer.material.color = color;
		}
	}
}
