using System.Runtime.CompilerServices;

namespace Planet.Service.Tutorial
{
public partial class TutorialChunksData  {
	/// <summary>
	/// Public parameterless constructor leaves every member at its default value.
	/// </summary>
	public TutorialChunksData() {
	}

}
}
