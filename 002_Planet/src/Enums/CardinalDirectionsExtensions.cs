/*
 * Extension methods that map a CardinalDirections value to its opposite or to a quarter-turn
 * neighbour, and turn a float rotation into one of the four horizontal directions.
 */
using Planet.Enums;

namespace Planet.Enums
{
	public static class CardinalDirectionsExtensions
	{
		public static CardinalDirections Inverse(this CardinalDirections dir)
		{
			switch (dir)
			{
				case CardinalDirections.Bottom:
					return CardinalDirections.Top;
				case CardinalDirections.Top:
					return CardinalDirections.Bottom;
				case CardinalDirections.North:
					return CardinalDirections.South;
				case CardinalDirections.South:
					return CardinalDirections.North;
				case CardinalDirections.West:
					return CardinalDirections.East;
				case CardinalDirections.East:
					return CardinalDirections.West;
			}

			// Any value not matched above, including None, falls through to None.
			return CardinalDirections.None;
		}

		/// <summary>
		/// Turns one step through North, East, South, West and back to North; Top, Bottom and None
		/// have no such neighbour and give None.
		/// </summary>
		public static CardinalDirections Perpendicular(this CardinalDirections dir)
		{
			switch (dir)
			{
				case CardinalDirections.North:
					return CardinalDirections.East;
				case CardinalDirections.South:
					return CardinalDirections.West;
				case CardinalDirections.West:
					return CardinalDirections.North;
				case CardinalDirections.East:
					return CardinalDirections.South;
			}

			return CardinalDirections.None;
		}

		/// <summary>
		/// The thresholds sit near odd multiples of π/4, so each direction covers a 90-degree band
		/// in radians: 3.0 passes the first two checks and is below 3.925, giving South.
		/// </summary>
		public static CardinalDirections GetCardinalDirectionByRotation(this float rotY)
		{
			if (rotY < 0.785f)
			{
				return CardinalDirections.North;
			}

			if (rotY < 2.355f)
			{
				return CardinalDirections.East;
			}

			if (rotY < 3.925f)
			{
				return CardinalDirections.South;
			}

			// Values from 5.495 up, including those past 2π, wrap back to North, and negative
			// input returned North at the first check.
			return rotY < 5.495f ? CardinalDirections.West : CardinalDirections.North;
		}
	}
}
