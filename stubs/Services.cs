/*
 * Plain stand-ins for outside services that cannot be had here: the ad SDK, the app store's
 * billing and the rate-me plug-in. No ad is shown and no purchase is made: every ad request is
 * answered as an ad watched to its end and every purchase unpaid, and each request is recorded
 * for callers to read.
 */
using System.Collections.Generic;

public class ZallalinSDK
{
	public static ZallalinSDK current = new ZallalinSDK();
	public List<RewardWatchAdButton> requests = new List<RewardWatchAdButton>();
	public static ZallalinSDK Instance()
	{
		return current;
	}
	// The ad plays to its end, so the button's finish action runs.
	public void WatchRewardUnityVideoAd(RewardWatchAdButton button)
	{
		requests.Add(button);
		button.FinishWatchAd();
	}
}

public class IAPStore
{
	public static IAPStore Instance = new IAPStore();
	public List<string> requests = new List<string>();
	// Answers whether the product was paid for: never, here.
	public virtual bool Buy(string productKey)
	{
		requests.Add(productKey);
		return false;
	}
}

namespace VascoGames.Common
{
	public class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T();
	}
}

namespace VascoGames.Rateme
{
	public class RatemeHandler
	{
		public int pageRequests; // how often the store page was asked for
		public void ShowGamePage()
		{
			pageRequests++;
		}
	}
}
