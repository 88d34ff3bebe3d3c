/*
 * Contract for a stat display with a value and a scale.
 */
namespace Planet.Controller.Game.HUD.Stats
{
	public interface IStatsController : IViewController
	{
		void SetValue(int value);
		void SetScale(int freeSize);
	}
}
