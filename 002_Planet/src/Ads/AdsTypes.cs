/*
 * Names the three ad formats: banner, fullscreen and rewarded.
 */
namespace Planet.Ads
{
	public enum AdsTypes
	{
		Banner,
		Fullscreen,
		Rewarded
	}
}
