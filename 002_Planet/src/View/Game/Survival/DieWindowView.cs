/*
 * Binds the die window prefab into the survival HUD and uses the shared dialog window behaviour
 * unchanged.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Survival
{
	public class DieWindowView: DialogWindowView, IDieWindowView
	{
		public DieWindowView([Resource("Prefabs/View/Shared/Windows/DieWindow", ScenePath = "UI Root/Game/Survival")]TestableGameObject obj, 
							 IUIRootInheritor uiRoot) : base(obj, uiRoot)
		{

		}
	}
}
