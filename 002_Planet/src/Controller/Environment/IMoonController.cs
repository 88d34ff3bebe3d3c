/*
 * Contract to switch the moon's activity and visibility.
 */
using Planet.Tools.Map;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller.Environment
{
	public interface IMoonController
	{
		void SetActive(bool state);
		bool IsVisible { get; set; }
	}
}
