/*
 * String identifiers for the game modes; survival and creative double as ServersDictionary keys.
 */
namespace Planet.Enums
{
	public class GameType
	{
		public const string Survival = "survival";

		public const string Creative = "creative";

		public const string Tutorial = "tutorial";
	}
}
