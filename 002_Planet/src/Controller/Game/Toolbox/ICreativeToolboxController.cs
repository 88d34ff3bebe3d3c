/*
 * Creative toolbox contract that adds a color setter to the base toolbox.
 */
using Planet.Controller.Game.HUD;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.Toolbox
{
	public interface ICreativeToolboxController : IReleasable, IToolboxController
	{
		void SetColor(Color color);
	}
}
