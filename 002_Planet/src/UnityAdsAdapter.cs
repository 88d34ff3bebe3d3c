/*
 * Adapts Unity Ads to AbstractAdsProvider. StartSession initializes it with FullscreenId when the
 * platform supports it. Fullscreen and rewarded ads use the "video" and "rewardedVideo" placements
 * and raise the displayed notification right after Show. The dismissed notification is raised from
 * the result callback. Preload, banner refresh and EndSession do nothing.
 */
using Planet.Ads;
using Planet.Tools;
using UnityEngine.Advertisements;

public class UnityAdsAdapter : AbstractAdsProvider
{
	public UnityAdsAdapter()
	{
		FullscreenId = "YOUR_UNITY_ADS_GAME_ID";
	}

	public override bool IsFullscreenAdsReady
	{
		get
		{
			return Advertisement.IsReady("video");
		}
	}

	public override bool IsRewardedAdsReady
	{
		get
		{
			return Advertisement.IsReady("rewardedVideo");
		}
	}

	public override void DisplayFullscreenAds()
	{
		Advertisement.Show("video", new ShowOptions {gamerSid = FullscreenId, resultCallback = ResultCallback});
		OnFullscreenAdDisplayed();
	}

	public override void DisplayRewardedAds()
	{
		Advertisement.Show("rewardedVideo", new ShowOptions {gamerSid = FullscreenId, resultCallback = ResultCallback});
		OnFullscreenAdDisplayed();
	}

	/// <summary>
	/// Every ShowResult counts as a dismissal, including skipped or failed shows.
	/// </summary>
	private void ResultCallback(ShowResult showResult)
	{
		OnFullscreenAdDismissed();
	}

	public override void EndSession()
	{
	}

	public override void PreloadFullscreenAds()
	{
	}

	public override void RefreshBannerAds()
	{
	}

	public override void StartSession(bool isTestMode)
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(FullscreenId, isTestMode);
		}
		else
		{
			Logger.Log(Logger.LogComponents.Ads, "UnityAds start session - Platform not supported");
		}
	}
}
