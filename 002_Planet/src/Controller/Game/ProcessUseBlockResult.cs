/*
 * Outcomes of using a block: success, rent chunk, or failure.
 */
namespace Planet.Controller.Game
{
	public enum ProcessUseBlockResult
	{
		Success,
		RentChunk,
		Failed
	}
}
