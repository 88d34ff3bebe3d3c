/*
 * Contract for the sun: activation, visibility, local position, a ratio and a sunrise flag.
 */
using Planet.Tools.Map;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller.Environment
{
	public interface ISunController
	{
		bool IsSunRise { get; }
		float Ratio { get; }

		void SetActive(bool state);
		bool IsVisible { get; set; }
		Vector3 LocalPosition { get; }
	}
}
