/*
 * Food item that stores a heal amount, a saturation modifier and a wolf-favourite flag from
 * construction. It also holds optional potion-effect settings set afterwards.
 */
namespace Planet.Model.Map.Item.Data
{
	public class ItemFood : Item
	{
		private readonly short _healAmount;
		private readonly float _saturationModifier;

		private byte _potionId;
		private int _potionDuration;
		private byte _potionAmplifier;
		private float _potionEffectProbability;

		public ItemFood(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat) : base(id)
		{
			_healAmount = healAmount;
			_saturationModifier = saturationModifier;
			IsWolfsFavoriteMeat = isWolfFavoriteMeat;
		}

		public bool IsWolfsFavoriteMeat { get; private set; }

		/// <summary>
		/// Returns the same instance so the call can be chained onto construction. Calling it again
		/// overwrites all four settings.
		/// </summary>
		public ItemFood SetPotionEffect(byte potionId, int duration, byte amplifier, float probability)
		{
			_potionId = potionId;
			_potionDuration = duration;
			_potionAmplifier = amplifier;
			_potionEffectProbability = probability;
			return this;
		}
	}
}
