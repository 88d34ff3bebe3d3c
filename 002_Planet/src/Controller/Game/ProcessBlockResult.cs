/*
 * Outcomes of a block action: success, success in the player's own chunk, failure, spawn zone or
 * rented chunk.
 */
namespace Planet.Controller.Game
{
	public enum ProcessBlockResult
	{
		Success,
		SpawnZone,
		Failed,
		RentedChunk,
		SuccessInMyChunk
	}
}
