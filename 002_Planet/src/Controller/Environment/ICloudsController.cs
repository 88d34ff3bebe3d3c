/*
 * Contract for the clouds: visibility, color, activation, and recoloring from a ratio, the sun
 * position and a sunrise flag.
 */
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Controller.Environment
{
	public interface ICloudsController
	{
		bool IsVisible { get; set; }

		Color Color { get; set; }

		void SetActive(bool state);

		void SetCloudColor(float ratio, Vector3i sunPosition, bool isSunRise);
	}
}
